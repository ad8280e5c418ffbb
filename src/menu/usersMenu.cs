namespace accounting.menu
{
    /// <summary>
    /// Pick-list of the active users: the store list's picker over users. The choice is left in
    /// accountingMenuList.code/title.
    /// </summary>
    public class usersMenu : storyMenu
    {
        public usersMenu() : base("select code,fullName from users where status='1' and (code like @search or fullName like @search)", "fullName", "نام و نام خانوادگی", "لیست کاربران")
        {
        }
    }
}
