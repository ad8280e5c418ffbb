/*
 * Bindable item with three text properties. Each setter stores the value and then raises
 * PropertyChanged with the property's name so that bound controls re-read it, even when the new
 * value equals the old one.
 */
using System;
using System.ComponentModel;

namespace Accounting
{
    public class ItemViewModel : INotifyPropertyChanged
    {
        private string _lineOne;
        // Line 定義：
        // LineOne = 以正餐類別區分(早中晚)
        // LineTwo = 以內容資料為(整數)鈔碼
        // LienThree = 以花費時間為類別
        public string LineOne
        {
            get
            {
                return _lineOne;
            }
            set
            {
                _lineOne = value;
                // The string must match the property name exactly, or bindings on LineOne never
                // see the change.
                NotifyPropertyChanged("LineOne");
            }
        }

        private string _lineTwo;

        public string LineTwo
        {
            get
            {
                return _lineTwo;
            }
            set
            {
                _lineTwo = value;
                NotifyPropertyChanged("LineTwo");
            }
        }

        private string _lineThree;

        public string LineThree
        {
            get
            {
                return _lineThree;
            }
            set
            {
                _lineThree = value;
                NotifyPropertyChanged("LineThree");
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        private void NotifyPropertyChanged(String propertyName)
        {
            // The event is null while no handler is attached, so without this check a set before
            // any binding exists would throw.
            if (null != PropertyChanged)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
