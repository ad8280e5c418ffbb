namespace accounting.menu
{
    /// <summary>
    /// Pick-list of the store's active goods with their stock on hand: the store list's picker
    /// over commodity, searched by name, code, sub-code or barcode. It starts from the text the
    /// invoice screen left in LastestValueToCommodityMenu.LastestValue; the choice is left in
    /// accountingMenuList.code/title.
    /// </summary>
    public class commodityMenu : storyMenu
    {
        public commodityMenu() : base("select code,name,subcode as [کد فرعی],kind as [واحد],newPriceOne as [قیمت فروش],(select coalesce(sum(remaining),0) from middleCommodityAndRepositoryAndCount m where m.storeCode=c.storeCode and m.commodityCode=c.code) as [موجودی] from commodity c where storeCode=@storeCode and status=1 and (name like @search or code like @search or subcode like @search or barcodeOne like @search) order by code", "name", "نام کالا", "لیست کالاها")
        {
            Width = 840;
            Controls[1].Width = 800;
            textBox1.Text = LastestValueToCommodityMenu.LastestValue;
        }
    }
}
