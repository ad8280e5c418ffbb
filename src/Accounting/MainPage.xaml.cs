/*
 * Lets the user enter today's five costs and see this month's totals, which are kept in a SQLite
 * Account table. The constructor opens the connection and creates the table the first time; a
 * Record_Table.txt marker in isolated storage records that the table was created. It then writes
 * today's date into three labels, loads any row for today into the text boxes and shows the
 * month's sums. Saving runs CheckAllColumnData, then HaveTodayData chooses between UpdateTodayData
 * and InsertNewData, and RefreshSumData redraws the totals. HaveThisMonthData refills the shared
 * TotalDataOfMonth with keys 0 to n−1 and SumDataOfThisMonthSpent reads those keys, so the fill
 * must come first; the connection is disposed when the page unloads.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Microsoft.Phone.Controls;
using Microsoft.Phone.Shell;
using SQLiteClient;
using System.IO.IsolatedStorage;
using System.IO;



namespace Accounting
{
    public partial class MainPage : PhoneApplicationPage
    {
        // DB名稱，注意這名稱不包含後面附檔名
        private string DB_Name = "MyAcc";

        // SQLite資料庫
        SQLiteConnection db;
        // 紀錄目前本月份已經儲存進來的總花費紀錄
        private Dictionary<int, AccountClass> TotalDataOfMonth = new Dictionary<int, AccountClass>();
        // 是否已經有填入測試資料了，避免重覆存入
        private bool HaveAddFakeData;

        // 建構函式
        public MainPage()
        {
            // 在此整合元件
            InitializeComponent();

            // 要讓所顯示的物件的內容參照於viewmodel這層，所需做的無限聯結。
            DataContext = App.ViewModel;
            // 當此頁面loaded後呼叫的事件織動。
            Loaded += new RoutedEventHandler(MainPage_Loaded);

            #region 1-開立或開啟SQLite資料庫
            // 如果這個資料庫連線這個物件是Null；代表還沒被初始化
            if (db == null)
            {
                // 定義這個資料庫檔案的連線位置，因為在WP平台所有檔案都是自存於IsolatedStorage，
                //  所以不需再指定這個路徑位置為何；直接連結到檔名就好了 - -^
                db = new SQLiteConnection(DB_Name);
                // 連線到這個資料庫
                db.Open();
            }
            // 如果不是null；代表已經連到這個檔案了
            else
            {
                // 再開啟另個新的db連線，因為在您離開App先前，沒有下指令給它close
                db.Open();
            }
            #endregion

            #region 2-判斷此資料表是否已經存在？若還不存在，則建出此新的Table
            // 在此判斷，若如果不存在此建立的這個資料表，則....執行底下的建立方式；若存在此table則...
            //  則什麼動作也不用做
            if (CheckTableExits() == false)
            {
                // 如果如果db是已經存在的，則....執行底下的建立方式
                if (db != null)
                {
                    // 開立一欄位，這兒是要存放__總花費
                    try
                    {
                        // 你所建立的Table名稱(指令)為Account
                        // 這一行，在使用LiteClient請檢查一下你的大小寫，否則xdd
                        SQLiteCommand NewCmd = db.CreateCommand("Create table Account (RecordTime datetime,Breakfast int,Launch int,Dinner int,TrafficCar int,OtherCost int,SMonth int)");
                        // 執行上列命令
                        NewCmd.ExecuteNonQuery();
                        #region 回報給使用者欄位開立成功
                        // 使用範例：如何建立一個實質雛形的Record_Table.txt檔到IsolatedStorage空間內。
                        using (IsolatedStorageFile userStore = IsolatedStorageFile.GetUserStoreForApplication())
                        {
                            // 檢查一下是否已經有此Record_Table.txt存在了...如果沒存在的話
                            if (userStore.FileExists("/Record_Table.txt") == false)
                            {
                                // Together with the existence check above, FileMode.Create means
                                // the marker is written once. This line is reached only when
                                // CREATE TABLE did not throw, and CheckTableExits looks only at
                                // whether the file exists.
                                using (IsolatedStorageFileStream userFileStream = new IsolatedStorageFileStream("/Record_Table.txt", System.IO.FileMode.Create, userStore))
                                {
                                    using (StreamWriter userWriter = new StreamWriter(userFileStream))
                                    {
                                        // The date text is only a note for whoever opens the file;
                                        // nothing here reads its content.
                                        string UserHintDataInRecord_Table = "Table Build In:" + DateTime.Now.ToShortDateString();
                                        userWriter.Write(UserHintDataInRecord_Table);
                                    }
                                }
                            }
                        }
                        #endregion
                    }
                    catch (SQLiteException ex)
                    {
                        // Only SQLiteException is caught here. The constructor then carries on
                        // without writing the marker, so the next start runs CREATE TABLE again.
                        MessageBox.Show(ex.Message);
                    }
                }
            }
            #endregion

            // 印出今天的日期。
            // The save methods rebuild the record date from these three labels, so they must stay
            // plain numbers.
            txbYear.Text = DateTime.Now.Year.ToString();
            // Month and day are written without padding, so April 3 gives "4" and "3";
            // HaveTodayData, InsertNewData, UpdateTodayData and RefreshSumData read them back with
            // int.Parse.
            txbMonth.Text = DateTime.Now.Month.ToString();
            txbDay.Text = DateTime.Now.Day.ToString();

            #region 4-是否已存有今日的數據資料？若已經有數據，則在此交付顯示，並改換存檔的「更新數據」
            // 如果今日已存有資料，則執行底下程式
            if (HaveTodayData())
            {
                // 存放資料的List
                List<AccountClass> TodayData = new List<AccountClass>();

                // 先取得本日 Account資料表中所存放的筆數結果
                string sqlStatement_Day = "SELECT * FROM Account";
                // Every row is read and then filtered in memory by an exact string match with
                // today's short date in the current culture, so a row stored in another date
                // format is not found here.
                SQLiteCommand MyCommand = db.CreateCommand(sqlStatement_Day);

                // 先取得原本存放於本日資料表Account的資料結果後，
                //  「附加」於預先TodayData這個泛型清單中
                TodayData.AddRange(MyCommand.ExecuteQuery<AccountClass>().Where(row => row.RecordTime == DateTime.Now.ToShortDateString()));

                // 由於存於泛型而非List<int> 因此，要再用Foreach的方式來表現它。
                foreach (AccountClass XDayData in TodayData)
                {
                    // 將Sqlite db庫中Table的資料，秀於控制項
                    txtBreakfast.Text = XDayData.Breakfast.ToString();
                    // Each pass of the loop overwrites all five boxes, so if several rows carry
                    // today's date the user sees the last one enumerated.
                    txtLaunch.Text = XDayData.Launch.ToString();
                    txtDinner.Text = XDayData.Dinner.ToString();
                    txtCarCost.Text = XDayData.TrafficCar.ToString();
                    txtOtherCost.Text = XDayData.OtherCost.ToString();
                }
            }
            #endregion

            #region 5-是否已有存有今日數據資料？若已經有數據，則立即計算並「即時」秀出

            // 這個月份
            int ThisMonth = DateTime.Now.Month;

            // 若本月份已存有資料，則進行下列動作...
            if (HaveThisMonthData(ThisMonth))
            {
                // HaveThisMonthData has just refilled TotalDataOfMonth in the condition above, so
                // this sum covers this month's rows for the labels' year.
                AccountClass ThisMonthData = SumDataOfThisMonthSpent();
                txbBreakfast.Text = ThisMonthData.Breakfast.ToString();
                txbLaunch.Text = ThisMonthData.Launch.ToString();
                txbDinner.Text = ThisMonthData.Dinner.ToString();
                txbCarCost.Text = ThisMonthData.TrafficCar.ToString();
                txbOtherCost.Text = ThisMonthData.OtherCost.ToString();
                // The total adds the five category sums; for example, one row of 30, 40, 50, 60
                // and 70 gives 250.
                txbTotalSpent.Text = (ThisMonthData.Breakfast
                                     + ThisMonthData.Launch
                                     + ThisMonthData.Dinner
                                     + ThisMonthData.TrafficCar
                                     + ThisMonthData.OtherCost).ToString();
            }
            #endregion

            #region 6-本月份尚無資料時，則秀出「尚無資料」
            // 沒有得資料時，則顯示本月份還沒有花費唷
            else
            {
                // This branch runs when no row has this SMonth together with a RecordTime in the
                // labels' year.
                txbBreakfast.Text = "尚無資料";
                txbLaunch.Text = "尚無資料";
                txbDinner.Text = "尚無資料";
                txbCarCost.Text = "尚無資料";
                txbOtherCost.Text = "尚無資料";
                txbTotalSpent.Text = "-----";
            }
            #endregion
        }

        #region 特殊動作1-取得本月份資料，並進「累加」後回傳
        /// <summary>
        /// 取得本月份資料，並「Sum」後回傳
        /// </summary>
        /// <returns>本月份有存有的資料結果(已sum之後的)</returns>
        private AccountClass SumDataOfThisMonthSpent()
        {
            // A new AccountClass starts with every int at 0, so an empty dictionary sums to all
            // zeros; RecordTime and SMonth are left unset.
            AccountClass SumClass = new AccountClass();
            // The loop reads keys 0 to Count−1 by index, so it depends on HaveThisMonthData having
            // added consecutive keys starting at 0; a gap would raise KeyNotFoundException.
            for (int i = 0; i < TotalDataOfMonth.Count; i++)
            {
                // For example, rows with Breakfast 30 and 100 give SumClass.Breakfast 130, and the
                // other four fields add up the same way.
                SumClass.Breakfast += TotalDataOfMonth[i].Breakfast;
                SumClass.Launch += TotalDataOfMonth[i].Launch;
                SumClass.Dinner += TotalDataOfMonth[i].Dinner;
                SumClass.TrafficCar += TotalDataOfMonth[i].TrafficCar;
                SumClass.OtherCost += TotalDataOfMonth[i].OtherCost;
            }
            return SumClass;
        }
        #endregion

        #region 特殊動作2-是否已存有本月份的數據資料？
        /// <summary>
        /// 是否已有存有當月的數據資料
        /// </summary>
        /// <returns></returns>
        private bool HaveThisMonthData(int CheckMonth)
        {
            // Starts false and becomes true only when at least one row passes the year filter.
            bool HaveData = false;

            // 先取得本月份 Account資料表中所存放的筆數結果
            string sqlStatement_Month =
               "SELECT * FROM Account "
               + "WHERE SMonth='" + CheckMonth + "'";

            // CheckMonth is an int, so the spliced text is digits only, and the integer affinity
            // of SMonth lets '4' compare equal to a stored 4.
            SQLiteCommand CmdMonth = db.CreateCommand(sqlStatement_Month);
            // Only the rows of the year on the labels count, as SMonth repeats every year.
            IEnumerable<AccountClass> ThisMonthData = CmdMonth.ExecuteQuery<AccountClass>().Where(row => DateTime.Parse(row.RecordTime).Year.ToString() == txbYear.Text);
            // DateTime.Parse in the filter throws FormatException for any RecordTime the current
            // culture cannot read. ToList runs the filter once, and the foreach below runs it
            // again.
            if (ThisMonthData.ToList<AccountClass>().Count >= 1)
            {
                HaveData = true;
                int index = 0;
                // The dictionary is cleared only when rows were found; when none are found it
                // keeps its previous contents and the method returns false.
                TotalDataOfMonth.Clear();
                foreach (AccountClass XDayData in ThisMonthData)
                {
                    // Keys follow enumeration order starting at 0, so three April rows get keys 0,
                    // 1 and 2, which are the keys SumDataOfThisMonthSpent reads.
                    TotalDataOfMonth.Add(index, XDayData);
                    index++;
                }
            }
            // 若沒有找到，代表此本月份資料表中，尚未存有資料
            return HaveData;
        }
        #endregion

        #region 特殊動作3-檢查此名稱Account資料表是否存在？
        /// <summary>
        /// 檢查此名稱Account資料表是否存在？
        /// </summary>
        /// <returns></returns>
        private bool CheckTableExits()
        {
            bool TableExits;
            // 即載實檔存放於IsolatedStorage中(虛擬空間)，故於程式中的路徑位置，皆是以IsolatedStorage為「根目錄」
            // 因此，當實檔於程式要做檔案存取可行流動時，即是要去routeX判斷它是否存有檔於此IsolatedStorage目錄中。
            using (IsolatedStorageFile userStore = IsolatedStorageFile.GetUserStoreForApplication())
            {
                // 如果存在Record_Table.txt這個檔案，代表此欄位已經存在了
                if (userStore.FileExists("/Record_Table.txt") == true)
                {
                    // The table is judged to exist only by the marker file; the database itself is
                    // not asked.
                    TableExits = true;
                }
                // 不存在的話，則回傳false
                else
                {
                    TableExits = false;
                }
            }

            return TableExits;
        }
        #endregion
  
        // 當頁面被載入時，可以在這裡填寫事件執行的動作
        private void MainPage_Loaded(object sender, RoutedEventArgs e)
        {
            // 如果此時沒有載入viewmodel的資料，則這個TxtBox中的資料方需進行crud指令
            if (!App.ViewModel.IsDataLoaded)
            {
                // 載入viewmodel CRUD資料
                App.ViewModel.LoadData();
            }
        }

        // 當frame這個type為非Shell的一般性頁面被Unload時，令「OnNavigatedFrom」方法(函式)去執行底下部分
        // 換言之，就是當PhoneApplicationPage被Unload時，執行底下事件。
        private void PhoneApplicationPage_Unloaded(object sender, RoutedEventArgs e)
        {
            // 直接將這個db的資料庫連線close，釋放出來
            if (db != null)
            {
                // 把db內的連線釋放
                db.Dispose();
                // 令設物件為null，以利程式下次可再次New出新的這個實體來使用。
                db = null;
            }
        }

        #region System Func 1-按鈕僵指標鍵

        /// <summary>
        /// btnSave的按紐
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        #region 按鈕列-Save_資料
        private void btnSave_Click(object sender, RoutedEventArgs e)
        {
            // 如果檢查結果(每個欄位)都有填滿...
            if (CheckAllColumnData() == true)
            {
                // 判斷「今日日期」是否已經有進DB裡面了？
                bool HaveTodayData1 = HaveTodayData();
                // An existing row for today is updated and otherwise a new row is inserted, so
                // saving again on the same day changes that row instead of adding a second one.
                if (HaveTodayData1 == true)
                {
                    // 呼叫「插進」代表更新意思的指令，如果已經有今天的資料，則只更新不再insert一次了。
                    UpdateTodayData();
                    // 按下按鈕會遞出「今日已更新」的訊息
                    if (MessageBox.Show("今日花費資料已更新完成！\r\n請問您是否要觀看本月月份合計？\r\n欲瀏覽觀看，請按「確定(OK)鍵」", "提醒您", MessageBoxButton.OKCancel) == MessageBoxResult.OK)
                    {
                        // 速切到「本月份總花費」的pivot
                        PTAccount.SelectedIndex = 1;
                    }
                }
                // 今日尚未存取資料時...
                else if (HaveTodayData1 == false)
                {
                    // 呼叫「插進」新資料的指令
                    InsertNewData();
                    // 按下按鈕會遞出「今日已新增」的訊息
                    if (MessageBox.Show("今日花費資料已新增完成！\r\n請問您是否要觀看本月月份合計？\r\n欲瀏覽觀看，請按「確定(OK)鍵」", "提醒您", MessageBoxButton.OKCancel) == MessageBoxResult.OK)
                    {
                        // 速切到「本月份總花費」的pivot
                        PTAccount.SelectedIndex = 1;
                    }

                }

                // 呼叫本月份的資料，並等式Sum後，在此秀出來
                RefreshSumData();
            }
        }
        #endregion
        #endregion

        #region System Func 2-check Every textbox has values?
        /// <summary>
        /// 檢查每個輸入框物件都填入資料
        /// </summary>
        /// <returns></returns>
        private bool CheckAllColumnData()
        {
            bool CheckFinish = false;

            // 給予pass的變數
            int Pass = 0;
            // Parsed only receives TryParse's output; its value is never read.
            int Parsed;

            // 1
            if (String.IsNullOrEmpty(txtBreakfast.Text))
            {
                // An empty box becomes "0" and counts as passed, so a blank cost is saved as 0.
                txtBreakfast.Text = "0";
                Pass += 1;
            }

            else if (txtBreakfast.Text == "0")
            {
                Pass += 1;
            }

            else if (txtBreakfast.Text.Contains(".") || !int.TryParse(txtBreakfast.Text, out Parsed))
            {
                // Text containing a '.', or text int.TryParse rejects such as "12a" or a value
                // beyond int's range, clears the box, shows a message and adds no pass.
                txtBreakfast.Text = "";
                MessageBox.Show("請於 早餐 處填入「整數」金額後再重新儲存一次，謝謝。");
            }
            else if (txtBreakfast.Text.StartsWith("0"))
            {
                // Leading zeros are stripped, so "007" becomes "7", with no pass and no message;
                // this save stops, and pressing save again passes the cleaned value.
                txtBreakfast.Text = int.Parse(txtBreakfast.Text).ToString();
            }
            else
            {
                Pass += 1;
            }

            // 2
            if (String.IsNullOrEmpty(txtLaunch.Text))
            {
                txtLaunch.Text = "0";
                Pass += 1;
            }

            else if (txtLaunch.Text == "0")
            {
                Pass += 1;
            }

            else if (txtLaunch.Text.Contains(".") || !int.TryParse(txtLaunch.Text, out Parsed))
            {
                txtLaunch.Text = "";
                // Each failing field shows its own message, so several bad fields produce one
                // dialog after another before the method returns.
                MessageBox.Show("請於 午餐 處填入「整數」金額後再重新儲存一次，謝謝。");
            }

            else if (txtLaunch.Text.StartsWith("0"))
            {
                // As with breakfast, "0120" becomes "120" and this field withholds its pass.
                txtLaunch.Text = int.Parse(txtLaunch.Text).ToString();
            }

            else
            {
                Pass += 1;
            }

            // 3
            if (String.IsNullOrEmpty(txtDinner.Text))
            {
                txtDinner.Text = "0";
                Pass += 1;
            }
            else if (txtDinner.Text == "0")
            {
                Pass += 1;
            }

            else if (txtDinner.Text.Contains(".") || !int.TryParse(txtDinner.Text, out Parsed))
            {
                txtDinner.Text = "";
                MessageBox.Show("請於 晚餐 處填入「整數」金額後再重新儲存一次，謝謝。");
            }

            else if (txtDinner.Text.StartsWith("0"))
            {
                txtDinner.Text = int.Parse(txtDinner.Text).ToString();
            }

            else
            {
                Pass += 1;
            }
            // 4
            if (String.IsNullOrEmpty(txtCarCost.Text))
            {
                txtCarCost.Text = "0";
                Pass += 1;
            }

            else if (txtCarCost.Text == "0")
            {
                Pass += 1;
            }

            else if (txtCarCost.Text.Contains(".") || !int.TryParse(txtCarCost.Text, out Parsed))
            {
                txtCarCost.Text = "";
                // Text such as "3.5" is rejected by the '.' test before int.TryParse runs.
                MessageBox.Show("請於 車資 處填入「整數」金額後再重新儲存一次，謝謝。");
            }

            else if (txtCarCost.Text.StartsWith("0"))
            {
                txtCarCost.Text = int.Parse(txtCarCost.Text).ToString();
            }

            else
            {
                Pass += 1;
            }
            // 5
            if (String.IsNullOrEmpty(txtOtherCost.Text))
            {
                txtOtherCost.Text = "0";
                Pass += 1;
            }

            else if (txtOtherCost.Text == "0")
            {
                Pass += 1;
            }

            else if (txtOtherCost.Text.Contains(".") || !int.TryParse(txtOtherCost.Text, out Parsed))
            {
                txtOtherCost.Text = "";
                MessageBox.Show("請於 其他 處填入「整數」金額後再重新儲存一次，謝謝。");
            }

            else if (txtOtherCost.Text.StartsWith("0"))
            {
                // The cleaned value stays in the box, so the user sees what the next save will
                // store.
                txtOtherCost.Text = int.Parse(txtOtherCost.Text).ToString();
            }

            else
            {
                Pass += 1;
            }
            // Each of the five fields adds at most one, so 5 means that no field was cleared or
            // had its leading zeros dropped.
            if (Pass == 5)
            {
                CheckFinish = true;
            }
            else
            {
                CheckFinish = false;
            }
            // On false nothing is written to the database, because btnSave_Click goes on only when
            // this returns true.
            return CheckFinish;
        }
        #endregion

        #region System Func 3-crud in sqlit_write new than save
        /// <summary>
        /// 插進新的東西
        /// </summary>
        private void InsertNewData()
        {
            // The date is rebuilt from the labels with the same DateTime and ToShortDateString
            // steps that HaveTodayData and UpdateTodayData use, so all three produce identical
            // text for the same day.
            AccountClass Values = new AccountClass();
            Values.RecordTime = new DateTime(int.Parse(txbYear.Text), int.Parse(txbMonth.Text), int.Parse(txbDay.Text)).ToShortDateString();
            // int.Parse cannot fail here, because btnSave_Click calls this only after
            // CheckAllColumnData has confirmed that all five boxes hold text int.TryParse accepts.
            Values.Breakfast = int.Parse(txtBreakfast.Text);
            Values.Launch = int.Parse(txtLaunch.Text);
            Values.Dinner = int.Parse(txtDinner.Text);
            Values.TrafficCar = int.Parse(txtCarCost.Text);
            Values.OtherCost = int.Parse(txtOtherCost.Text);

            // 月份
            Values.SMonth = int.Parse(txbMonth.Text);


            // 一般所認知的新增，為指令下「insert to」語法，用於此WP7 db中...
            // 為了回避掉這個到那個的「繁瑣性」，便使用SQLiteCommand這個object(物件)來display出來

            SQLiteCommand NewCmd = db.CreateCommand("");
            // Each @ name matches a property of the same name on Values, which is passed to the
            // generic ExecuteNonQuery below.
            NewCmd.CommandText = " Insert into Account (RecordTime,Breakfast,Launch,Dinner,TrafficCar,OtherCost,SMonth) values (@RecordTime, @Breakfast, @Launch, @Dinner, @TrafficCar, @OtherCost, @SMonth)";
            NewCmd.ExecuteNonQuery<AccountClass>(Values);
        }
        #endregion

        #region System Func 4-crud in sqlit_if have than update
        /// <summary>
        /// Overwrites the five costs of every row whose RecordTime equals the labels' date; SMonth
        /// and RecordTime themselves are not changed.
        /// </summary>
        private void UpdateTodayData()
        {
            AccountClass Values = new AccountClass();
            Values.RecordTime = new DateTime(int.Parse(txbYear.Text), int.Parse(txbMonth.Text), int.Parse(txbDay.Text)).ToShortDateString();
            Values.Breakfast = int.Parse(txtBreakfast.Text);
            Values.Launch = int.Parse(txtLaunch.Text);
            Values.Dinner = int.Parse(txtDinner.Text);
            Values.TrafficCar = int.Parse(txtCarCost.Text);
            Values.OtherCost = int.Parse(txtOtherCost.Text);

            // The values are ints, so the quoted pieces are plain numbers; for example, Breakfast
            // 30 gives Breakfast='30', which the int column stores as 30.
            string updateSql = "UPDATE Account SET Breakfast='" + Values.Breakfast
                    + "', Launch='" + Values.Launch
                    + "', Dinner='" + Values.Dinner
                    + "', TrafficCar='" + Values.TrafficCar
                    + "', OtherCost='" + Values.OtherCost
                    + "' WHERE RecordTime='" + Values.RecordTime + "'";

            SQLiteCommand UpdateCmd = db.CreateCommand(updateSql);
            UpdateCmd.ExecuteNonQuery();
        }
        #endregion

        #region System Func 5-已經有存有Today資料了嗎
        /// <summary>
        /// 已經有存有Today資料了嗎
        /// </summary>
        /// <returns>如果有，則true；如沒有，則false</returns>
        private bool HaveTodayData()
        {
            // 待查資訊代表符合結果
            bool HaveData = false;

            // 先取得本日 Account資料表中所存放的筆數結果
            string sqlStatement_Day =
               "SELECT RecordTime FROM Account "
               + "WHERE RecordTime='" + new DateTime(int.Parse(txbYear.Text), int.Parse(txbMonth.Text), int.Parse(txbDay.Text)).ToShortDateString() + "'";

            // Only the number of returned rows is used. The date text is built the same way
            // InsertNewData stores it, so a row this page saved today is matched.
            SQLiteCommand CmdDayTime = db.CreateCommand(sqlStatement_Day);
            IEnumerable<AccountClass> HaveDayRecord = CmdDayTime.ExecuteQuery<AccountClass>();
            // For example, one row already saved for today gives Count 1, so btnSave_Click takes
            // the update path.
            if (HaveDayRecord.ToList<AccountClass>().Count >= 1)
            {
                HaveData = true;
            }

            return HaveData;
        }
        #endregion

        // 若HAVEXXX這個事件被執行過後，則將「兩個pivot」頁面Refresh一下
        // 再一次秀出來
        #region System Func 6-將「本月份的總花費」
        /// <summary>
        /// 再一次秀出來...
        /// </summary>
        private void RefreshSumData()
        {
            #region 顯示總和花費
            // 取得目前月份
            #region 特殊動作2-是否已存有本月份的數據資料？
            HaveThisMonthData(int.Parse(txbMonth.Text));
            #endregion

            // 取得本月份總花費頁面
            #region 特殊動作1-取得本月份資料，並進「累加」後回傳
            AccountClass ThisMonthData = SumDataOfThisMonthSpent();
            #endregion

            // 再一次秀出來
            txbBreakfast.Text = ThisMonthData.Breakfast.ToString();
            // The sum is taken over whatever TotalDataOfMonth holds after HaveThisMonthData runs;
            // its true/false result is not checked.
            txbLaunch.Text = ThisMonthData.Launch.ToString();
            txbDinner.Text = ThisMonthData.Dinner.ToString();
            txbCarCost.Text = ThisMonthData.TrafficCar.ToString();
            txbOtherCost.Text = ThisMonthData.OtherCost.ToString();
            // This is the same total as in the constructor: the five category sums added together.
            txbTotalSpent.Text = (ThisMonthData.Breakfast
                                 + ThisMonthData.Launch
                                 + ThisMonthData.Dinner
                                 + ThisMonthData.TrafficCar
                                 + ThisMonthData.OtherCost).ToString();

            #endregion
        }
        #endregion

        #region System Func 7-全部資料庫秀於Messagebox中
        private void ShowAllDataBase()
        {
            List<AccountClass> AllData = new List<AccountClass>();
            // Reads every row with no month or date filter.
            string sqlStatement_All = "SELECT * FROM Account";
            SQLiteCommand MyCommand = db.CreateCommand(sqlStatement_All);
            AllData.AddRange(MyCommand.ExecuteQuery<AccountClass>());

            foreach (AccountClass XDayData in AllData)
            {
                // Shows one blocking MessageBox per row, in the order the query returns them;
                // SMonth is not shown.
                MessageBox.Show(string.Format("Time:{0},\r\nBreakfast:{1}, Launch:{2}, Dinner:{3},\r\nCar:{4}, Other:{5}",
                                                XDayData.RecordTime,
                                                XDayData.Breakfast,
                                                XDayData.Launch,
                                                XDayData.Dinner,
                                                XDayData.TrafficCar,
                                                XDayData.OtherCost));
            }
        }
        #endregion

        #region 測試使用：新增部分六個月份(假資料)，以測試是否可跨月份。結果：皆正確累加出不同月份、但相同月份資料庫列。
        /// <summary>
        /// 測試使用：新增部分六個月份(假資料)，以測試是否可跨月份。結果：皆正確累加出不同月份、但相同月份資料庫列。
        /// </summary>
        private void InsertFakeData()
        {
            // 實例化
            AccountClass Data_1 = new AccountClass();
            // RecordTime here is fixed text in year/month/day form rather than text built with
            // ToShortDateString, so HaveThisMonthData's DateTime.Parse must accept this form in
            // the current culture.
            Data_1.RecordTime = "2012/4/13";
            Data_1.Breakfast = 30;
            Data_1.Launch = 40;
            Data_1.Dinner = 50;
            Data_1.TrafficCar = 60;
            Data_1.OtherCost = 70;
            // Each of these rows is added to the total of the month given by SMonth, whatever its
            // date string says of the month; the year in that string has to be the labels' year.
            Data_1.SMonth = 4;


            AccountClass Data_2 = new AccountClass();
            Data_2.RecordTime = "2012/4/16";
            Data_2.Breakfast = 100;
            Data_2.Launch = 250;
            Data_2.Dinner = 300;
            Data_2.TrafficCar = 0;
            Data_2.OtherCost = 650;
            Data_2.SMonth = 4;

            AccountClass Data_3 = new AccountClass();
            Data_3.RecordTime = "2012/4/30";
            Data_3.Breakfast = 70;
            Data_3.Launch = 160;
            Data_3.Dinner = 250;
            Data_3.TrafficCar = 330;
            Data_3.OtherCost = 120;
            Data_3.SMonth = 4;

            AccountClass Data_4 = new AccountClass();
            Data_4.RecordTime = "2012/3/20";
            Data_4.Breakfast = 10;
            Data_4.Launch = 10;
            Data_4.Dinner = 10;
            Data_4.TrafficCar = 10;
            Data_4.OtherCost = 10;
            Data_4.SMonth = 4;

            AccountClass Data_5 = new AccountClass();
            Data_5.RecordTime = "2012/5/10";
            Data_5.Breakfast = 30;
            Data_5.Launch = 30;
            Data_5.Dinner = 30;
            Data_5.TrafficCar = 30;
            Data_5.OtherCost = 30;
            // The single May row adds 30 to each category, so the May grand total is 150.
            Data_5.SMonth = 5;

            // With the labels showing 2012, the four SMonth 4 rows give April sums of Breakfast
            // 210, Launch 460, Dinner 610, TrafficCar 400 and OtherCost 850, for a total of 2530.
            List<AccountClass> FakeData = new List<AccountClass>();

            FakeData.Add(Data_1);
            FakeData.Add(Data_2);
            FakeData.Add(Data_3);
            FakeData.Add(Data_4);
            FakeData.Add(Data_5);

            // 一般所認知的新增，為指令下「insert to」語法，用於此WP7 db中...
            // 為了回避掉這個到那個的「繁瑣性」，便使用SQLiteCommand這個object(物件)來display出來

            SQLiteCommand NewCmd = db.CreateCommand("");
            // This is the same statement as in InsertNewData; one command object is reused and run
            // once for each row.
            NewCmd.CommandText = " Insert into Account (RecordTime,Breakfast,Launch,Dinner,TrafficCar,OtherCost,SMonth) values (@RecordTime, @Breakfast, @Launch, @Dinner, @TrafficCar, @OtherCost, @SMonth)";
            foreach (var FakeValues in FakeData)
            {
                // Each call binds the @ names to the current row's properties, so the five calls
                // add five rows.
                NewCmd.ExecuteNonQuery<AccountClass>(FakeValues);
            }

            // 表示已經塞進假資料囉
            HaveAddFakeData = true;

        }
        #endregion
    }
}
