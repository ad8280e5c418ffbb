/*
 * Starts the application, owns the page frame and hands out one shared MainViewModel. The
 * constructor attaches the unhandled-exception handler, loads the XAML, then calls
 * InitializePhoneApplication, which creates RootFrame and attaches its Navigated and
 * NavigationFailed handlers. The first completed navigation runs
 * CompleteInitializePhoneApplication, which makes RootFrame the visual root and then detaches
 * itself so that it runs only once. On activation the view model's data is loaded if it is not
 * already loaded, and MainPage makes the same check when it loads. Navigation failures and
 * unhandled exceptions only break into a debugger, and only when one is attached.
 */
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using Microsoft.Phone.Controls;
using Microsoft.Phone.Shell;
using System.Windows.Navigation;

namespace Accounting
{
    public partial class App : Application
    {
        // 由於在App屬於最佳菁英階層，凡是在App內的所有class，是可以直接進行「交惠性」質
        // 也就是說，實體化App這個部分，在有的程式中，都是會實現「存在」的這樣物件
        // 因此，之後的Class引數定義(相當於class.xx)的作法，都是可以以直接宣告指定的。
        private static MainViewModel viewModel = null;

        // 是否已經初始化過 Phone application
        private bool phoneApplicationInitialized;

        /// <summary>
        /// 存取main ViewModel的功能，並存取model中的初始化之viewmodel
        /// 它(viewmodel)就是連結了(from userControl)(to Database)
        /// </summary>
        public static MainViewModel ViewModel
        {
            // The view model is created on first read rather than at startup, and the field is
            // static, so every caller on every page gets the same instance for the life of the
            // process.
            get
            {
                // 延遲建立viewmodel
                if (viewModel == null)
                {
                    // This line runs only on the first read, while the field is still null;
                    // MainPage's constructor already reads the view model through this getter when
                    // it sets DataContext.
                    viewModel = new MainViewModel();
                }

                return viewModel;
            }
        }

        /// <summary>
        /// RootFrame是整個WP7 App中的最上層，而換頁則是在這RootFrame隨時交換內容的地方。
        /// 此property真的很重要啦！
        /// "get; private set;不可被修改；顧此<類別>，此類別只能在細項中使用，但卻不可被類別外部所修改
        /// </summary>
        public PhoneApplicationFrame RootFrame { get; private set; }

         // 建構函式
        public App()
        {
            // 全域的未處理例外狀況，這非常重要！
            UnhandledException += Application_UnhandledException;

            // 偵錯時的圖表效能計數器設定。
            if (System.Diagnostics.Debugger.IsAttached)
            {
                // 不顯示目前的畫面速率計數器。
                Application.Current.Host.Settings.EnableFrameRateCounter = false;
            }

            // 初始化XAML components
            InitializeComponent();

            // 初始化電話應用程式
            InitializePhoneApplication();
        }

        // ==以下是原先workshop裡面，所就來自預存的程式碼。代表我們沒有修改過畢竟
        #region 原workshop中預設交付
        // 啟動/載入時的程式碼執行區。
        private void Application_Launching(object sender, LaunchingEventArgs e)
        {
        }

        // 活化此Application。
        private void Application_Activated(object sender, ActivatedEventArgs e)
        {
            // 檢查以確定資料存在
            if (!ViewModel.IsDataLoaded)
            {
                // IsDataLoaded keeps LoadData from running again when the view model already holds
                // data, for example when MainPage_Loaded has already loaded it.
                ViewModel.LoadData();
            }
        }

        // 解除活化此Application。
        private void Application_Deactivated(object sender, DeactivatedEventArgs e)
        {
        }

        // 關閉此Application。
        private void Application_Closing(object sender, ClosingEventArgs e)
        {

        }

        // 載入 RootFrame 期間發生問題時要執行的程式碼。
        private void RootFrame_NavigationFailed(object sender, NavigationFailedEventArgs e)
        {
            // With no debugger attached nothing happens here, and the failure is not marked as
            // handled.
            if (System.Diagnostics.Debugger.IsAttached)
            {
                // 已設定 Navigation 失敗導覽至要移至頁面，
                // 並讓應用程式在中斷具偵錯工具中繼續執行。
                System.Diagnostics.Debugger.Break();
            }
        }

        // 發生未處理的例外狀況時所執行的程式碼。
        private void Application_UnhandledException(object sender, ApplicationUnhandledExceptionEventArgs e)
        {
            // e.Handled is never set, so outside a debugger the exception goes on to the
            // platform's default handling.
            if (System.Diagnostics.Debugger.IsAttached)
            {
                // 有未攔截到的例外狀況；請中斷執行偵錯工具。
                System.Diagnostics.Debugger.Break();
            }
        }
        #endregion

        // 初始化 Phone application frame。
        #region 初始化_應用程式_電話
        private void InitializePhoneApplication()
        {
            // 如果此時已經初始化過，那就no Need。
            if (phoneApplicationInitialized)
            {
                // A second call returns here, so RootFrame is not replaced and its handlers are
                // not attached twice; the flag is set only after both handlers are attached.
                return;
            }

            // 為了執行目前的 Frame，實際開立出此RootFrame到App根目錄裡面。
            RootFrame = new PhoneApplicationFrame();
            // 在此新建立的 Frame，其實是PhoneApplicationFrame這個type。
            // 在這裡，有令此RootFrame進行「綁定的動作」，除了換頁能力外，必須要綁定的原因是，
            // 要讓Navigated可以activate onto the RootFrame，因為那部分畢竟還是屬於RootFrame這個範圍以內的。
            RootFrame.Navigated += CompleteInitializePhoneApplication;

            // 讓失敗的這個情況，來觸發特定的事件Method。
            // 把RootFrame裡面的NavigationFailed這個事件onto(執行)RootFrame_NavigationFailed的method
            RootFrame.NavigationFailed += RootFrame_NavigationFailed;

            // 確定不重複作業，因此把此旗標改為true表示已初始化過了。
            phoneApplicationInitialized = true;
        }

        // 如果為此程式所顯示的 Frame 提供了 SilverlightErrorView，則不要變更此方法。
        // 因此，有在此動作下，通常不特別詳加的修改它，以免真出事。
        // 沒修改此區塊後，請勿修改下列程式碼的名稱或參數。
        private void CompleteInitializePhoneApplication(object sender, NavigationEventArgs e)
        {
            // 設定 Silverlight 的根視覺效果，讓應用程式可進行轉交。
            //  程式會先檢查RootVisual的內容是甚麼
            //  RootVisual 取得或設定顯示 Silverlight 內容的 Silverlight 視覺樹狀結構中的最高階元素。
            //  如果它不是 RootFrame 類別，則進行「轉交(Transit)」。
            if (RootVisual != RootFrame)
                // 意即RootVisual的內容是RootFrame的時候，結果RootFrame本來就要是顯示出Silverlight視覺樹狀結果，所以表示「轉交成功」
                RootVisual = RootFrame;     // 不需此變數/。格式：最高階元素為RootVisual=RootFrame呈現
                
            // 移除此PhoneApplicationFrame的「Navigated」事件
            RootFrame.Navigated -= CompleteInitializePhoneApplication;
        }

        #endregion
    }
}
