// Stand-in for Android.Widget.CheckBox: a tap toggles it before its click listeners run; it
// prints "[x] Text" when checked, "[ ] Text" else.
using Android.Content;
using Android.Util;

namespace Android.Widget
{
    public class CheckBox : CompoundButton
    {
        public CheckBox(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Click += (sender, e) => Checked = !Checked;
        }

        internal override string ScreenText { get { return (Checked ? "[x] " : "[ ] ") + base.ScreenText; } }
    }
}
