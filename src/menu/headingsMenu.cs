namespace accounting.menu
{
    /// <summary>
    /// Pick-list of the subsidiary headings (codingAccounting level 3), the headings that
    /// document lines take. The choice is left in accountingMenuList.code/title.
    /// </summary>
    public class headingsMenu : storyMenu
    {
        public headingsMenu() : base("select code,title from codingAccounting where level=3 and (code like @search or title like @search) order by code", "title", "عنوان سرفصل", "لیست سرفصل های معین")
        {
        }
    }
}
