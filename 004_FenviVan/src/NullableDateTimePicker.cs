/*
 * A DateTimePicker that can show an empty state. A sentinel date in nullDate stands for null;
 * while null, the base control's CustomFormat is replaced by literal text, so no date appears, and
 * Value reports the sentinel. The base Format is set to Custom in the constructor, and the
 * shadowing Format and CustomFormat are turned into base.CustomFormat by SetFormat using
 * current-culture patterns. The null state begins when the sentinel is assigned or Delete is
 * pressed. It ends when another date is assigned, the drop-down closes, or the base value moves
 * away from the one held when the null state began.
 */
using System.Runtime.InteropServices;
using System.ComponentModel;
using System;
using System.Threading;
using System.Globalization;
using System.Windows.Forms;

namespace FenviVan
{
    /// <summary>
    /// C# で Nullable な DateTime 値を扱う DateTimePicker
    /// （NullableDateTimePicker）
    /// </summary>
    [ComVisible(false)]
    public class NullableDateTimePicker : DateTimePicker
    {

        /// <summary>
        /// Compared with == in the Value setter, so the time part must match too. The property has
        /// only a setter.
        /// </summary>
        private DateTime nullDate = new DateTime(1900, 1, 1);
        private bool isNull;
        private string nullValueString;
        private DateTimePickerFormat format = DateTimePickerFormat.Long;
        private string customFormat;

        // Null を意味する Date
        public DateTime NullDate
        {
            set { nullDate = value; }
        }

        // 未入力を現す文字列
        [Category("Behavior"),
         DefaultValue(" "),
         Browsable(true),
         Description("未入力であることを現す文字列")]
        public String NullValueString
        {
            get
            {
                return nullValueString;
            }
            set
            {
                nullValueString = value;
            }
        }


        // 日付時刻の表示書式
        [TypeConverter(typeof(Enum)),
          DefaultValue(DateTimePickerFormat.Long),
          Browsable(true)]
        public new DateTimePickerFormat Format
        {
            get
            {
                return format;
            }
            set
            {
                // Rewrites base.CustomFormat right away and then raises FormatChanged.
                format = value;
                SetFormat();
                OnFormatChanged(EventArgs.Empty);
            }
        }

        public new string CustomFormat
        {
            get
            {
                return customFormat;
            }
            set
            {
                // Stored only; it takes effect at the next SetFormat while Format is Custom.
                customFormat = value;
            }
        }

        // 現在の値
        public new DateTime Value
        {
            get
            {
                // While null, the sentinel is returned and whatever base.Value still holds is
                // ignored.
                if (isNull)
                {
                    return nullDate;
                }
                else
                {
                    return base.Value;
                }
            }
            set
            {
                // The current base value is kept so OnValueChanged can tell when a new date is
                // picked. The null text is quoted as a format literal, so "none" becomes "'none'".
                // An empty string becomes a single space.
                if (value == nullDate)
                {
                    isNull = true;
                    nullBaseValue = base.Value;
                    base.CustomFormat = (nullValueString == String.Empty) ? " " : "'" + nullValueString + "'";
                    // Mono does not redraw on a new CustomFormat, and would go on showing the last date.
                    Invalidate();
                }
                else
                {
                    // The event is raised before base.Value is assigned, so it fires even when the
                    // new date equals the current one. Handlers at that moment still read the old
                    // base value.
                    SetFormat();
                    isNull = false;
                    // Nullableの値を取得できるイベントを発火させるために値を変える処理
                    OnValueChanged(new EventArgs());
                    base.Value = value;
                }
            }
        }

        public NullableDateTimePicker()
            : base()
        {
            // Base Format stays Custom, so every display goes through base.CustomFormat.
            base.Format = DateTimePickerFormat.Custom;
            nullValueString = " ";
            format = DateTimePickerFormat.Long;
            base.Value = DateTime.Today;
            SetFormat();
        }

        protected override void OnCloseUp(EventArgs e)
        {
            // Uses the static Control.MouseButtons, so this only runs when no mouse button is held
            // at close-up.
            if (MouseButtons == MouseButtons.None && isNull == true)
            {
                SetFormat();
                isNull = false;
                // Nullableの値を取得できるイベントを発火させるために値を変える処理
                base.OnValueChanged(new EventArgs());
            }
            base.OnCloseUp(e);
        }

        /// <summary>
        /// Mono's drop-down calendar sets the date without raising CloseUp, so a date chosen there
        /// (the base value moving off the one held when the null state began) leaves the null state.
        /// </summary>
        private DateTime nullBaseValue;

        /// <summary>
        /// Any base value other than the one saved on entering the null state ends the null state
        /// before subscribers are notified.
        /// </summary>
        protected override void OnValueChanged(EventArgs e)
        {
            if (isNull && base.Value != nullBaseValue)
            {
                SetFormat();
                isNull = false;
            }
            base.OnValueChanged(e);
        }

        protected override void OnKeyUp(KeyEventArgs e)
        {
            // After Value is set to nullDate, base.Value still equals nullBaseValue, so the
            // explicit OnValueChanged keeps the null state and only notifies.
            if (e.KeyCode == Keys.Delete)
            {
                Value = nullDate;
                OnValueChanged(EventArgs.Empty);
            }
            base.OnKeyUp(e);
        }

        // Format で指定された表示書式名から等価な書式指定文字列を設定
        private void SetFormat()
        {
            // Patterns follow the current thread culture; for en-US, Short gives "M/d/yyyy".
            CultureInfo ci = Thread.CurrentThread.CurrentCulture;
            DateTimeFormatInfo dtfi = ci.DateTimeFormat;
            switch (format)
            {
                case DateTimePickerFormat.Long:
                    base.CustomFormat = dtfi.LongDatePattern; break;
                case DateTimePickerFormat.Short:
                    base.CustomFormat = dtfi.ShortDatePattern; break;
                case DateTimePickerFormat.Time:
                    base.CustomFormat = dtfi.ShortTimePattern; break;
                case DateTimePickerFormat.Custom:
                    base.CustomFormat = customFormat; break;
            }
        }

    }
}
