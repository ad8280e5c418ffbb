namespace accounting.menu
{
    /// <summary>
    /// Pick-list of the store's active services: the store list's picker over services, searched
    /// by code or name; the choice is left in accountingMenuList.code/title.
    /// </summary>
    public class servicesMenu : storyMenu
    {
        public servicesMenu() : base("select code,name,price as [قیمت] from services where storeCode=@storeCode and status=1 and (name like @search or code like @search) order by code", "name", "نام خدمت", "لیست خدمات")
        {
        }
    }
}
