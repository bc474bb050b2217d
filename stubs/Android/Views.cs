// Stand-in for the Android host: colours, drawables, views, widgets and toasts. Views keep their
// state and raise their change events; nothing is drawn.
using System;
using Android.App;
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.Graphics.Drawables;

namespace Android.Graphics
{
    public struct Color
    {
        public Color(byte r, byte g, byte b, byte a)
        {
            R = r;
            G = g;
            B = b;
            A = a;
        }

        public byte A { get; }
        public byte R { get; }
        public byte G { get; }
        public byte B { get; }

        public static Color White => new Color(255, 255, 255, 255);

        public int ToArgb() => A << 24 | R << 16 | G << 8 | B;
    }
}

namespace Android.Graphics.Drawables
{
    public abstract class Drawable : Java.Lang.Object
    {
    }

    public class ColorDrawable : Drawable
    {
        public ColorDrawable(Color color)
        {
            Color = color;
        }

        public Color Color { get; }
    }
}

namespace Android.Text
{
    public class AfterTextChangedEventArgs : EventArgs
    {
    }
}

namespace Android.Views
{
    public class View : Java.Lang.Object
    {
        public View(Context context)
        {
            Context = context;
        }

        public event EventHandler Click;

        public Context Context { get; }

        public Drawable Background { get; set; }

        public string ContentDescription { get; set; }

        public int PaddingLeft { get; private set; }
        public int PaddingTop { get; private set; }
        public int PaddingRight { get; private set; }
        public int PaddingBottom { get; private set; }

        public void SetBackground(Drawable background) => Background = background;

        public void SetBackgroundColor(Color color) => Background = new ColorDrawable(color);

        public void SetPadding(int left, int top, int right, int bottom)
        {
            PaddingLeft = left;
            PaddingTop = top;
            PaddingRight = right;
            PaddingBottom = bottom;
        }

        public bool PerformClick()
        {
            Click?.Invoke(this, EventArgs.Empty);
            return Click != null;
        }
    }

    public abstract class ViewGroup : View
    {
        protected ViewGroup(Context context) : base(context)
        {
        }
    }
}

namespace Android.Widget
{
    using View = global::Android.Views.View;

    public enum ToastLength
    {
        Short,
        Long
    }

    /// <summary>A shown toast is kept in its application's Toasts.</summary>
    public sealed class Toast : Java.Lang.Object
    {
        private readonly Context _context;

        private Toast(Context context, string text, ToastLength duration)
        {
            _context = context;
            Text = text;
            Duration = duration;
        }

        public string Text { get; }

        public ToastLength Duration { get; }

        public static Toast MakeText(Context context, string text, ToastLength duration) => new Toast(context, text, duration);

        /// <summary>
        /// Nothing appears on screen here, and a toast whose context's ApplicationContext is not an
        /// Application is dropped without notice, whereas Android queues the toast for display.
        /// </summary>
        public void Show()
        {
            if (_context.ApplicationContext is Application application)
                lock (application.Toasts) application.Toasts.Add(this);
        }
    }

    public class TextView : View
    {
        private string _text;

        public TextView(Context context) : base(context)
        {
        }

        public event EventHandler<global::Android.Text.AfterTextChangedEventArgs> AfterTextChanged;

        public string Text
        {
            get => _text;
            set
            {
                _text = value;
                AfterTextChanged?.Invoke(this, new global::Android.Text.AfterTextChangedEventArgs());
            }
        }

        public string Hint { get; set; }

        public ColorStateList HintTextColors { get; private set; }

        public void SetHintTextColor(ColorStateList colors) => HintTextColors = colors;
    }

    public class EditText : TextView
    {
        public EditText(Context context) : base(context)
        {
        }
    }

    public class CheckedTextView : TextView
    {
        public CheckedTextView(Context context) : base(context)
        {
        }
    }

    public class Button : TextView
    {
        public Button(Context context) : base(context)
        {
        }
    }

    public abstract class CompoundButton : Button
    {
        private bool _checked;

        protected CompoundButton(Context context) : base(context)
        {
        }

        public event EventHandler<CheckedChangeEventArgs> CheckedChange;

        public bool Checked
        {
            get => _checked;
            set
            {
                if (_checked == value)
                    return;
                _checked = value;
                CheckedChange?.Invoke(this, new CheckedChangeEventArgs(value));
            }
        }

        public class CheckedChangeEventArgs : EventArgs
        {
            public CheckedChangeEventArgs(bool isChecked)
            {
                IsChecked = isChecked;
            }

            public bool IsChecked { get; }
        }
    }

    public class CheckBox : CompoundButton
    {
        public CheckBox(Context context) : base(context)
        {
        }
    }

    public class Switch : CompoundButton
    {
        public Switch(Context context) : base(context)
        {
        }
    }

    public class RadioButton : CompoundButton
    {
        public RadioButton(Context context) : base(context)
        {
        }
    }

    public class RadioGroup : global::Android.Views.ViewGroup
    {
        public RadioGroup(Context context) : base(context)
        {
        }

        public event EventHandler<CheckedChangeEventArgs> CheckedChange;

        public int CheckedRadioButtonId { get; private set; } = -1;

        /// <summary>
        /// Only the id is recorded and the event raised; Android's RadioGroup also unchecks the
        /// previously checked RadioButton and checks the one with this id, while this stub leaves
        /// its child buttons untouched.
        /// </summary>
        public void Check(int id)
        {
            if (CheckedRadioButtonId == id)
                return;
            CheckedRadioButtonId = id;
            CheckedChange?.Invoke(this, new CheckedChangeEventArgs(id));
        }

        public class CheckedChangeEventArgs : EventArgs
        {
            public CheckedChangeEventArgs(int checkedId)
            {
                CheckedId = checkedId;
            }

            public int CheckedId { get; }
        }
    }

    public class SeekBar : View
    {
        private int _progress;

        public SeekBar(Context context) : base(context)
        {
        }

        public event EventHandler<ProgressChangedEventArgs> ProgressChanged;

        /// <summary>
        /// Any value is stored and reported as given; Android's SeekBar clamps progress to its
        /// range (0 to 100 by default) first.
        /// </summary>
        public int Progress
        {
            get => _progress;
            set
            {
                if (_progress == value)
                    return;
                _progress = value;
                ProgressChanged?.Invoke(this, new ProgressChangedEventArgs(value));
            }
        }

        public class ProgressChangedEventArgs : EventArgs
        {
            public ProgressChangedEventArgs(int progress)
            {
                Progress = progress;
            }

            public int Progress { get; }
        }
    }

    public class RatingBar : View
    {
        private float _rating;

        public RatingBar(Context context) : base(context)
        {
        }

        public event EventHandler<RatingBarChangeEventArgs> RatingBarChange;

        /// <summary>
        /// Any float is stored and reported as given; Android's RatingBar limits the rating to its
        /// number of stars and snaps it to its step size.
        /// </summary>
        public float Rating
        {
            get => _rating;
            set
            {
                if (_rating == value)
                    return;
                _rating = value;
                RatingBarChange?.Invoke(this, new RatingBarChangeEventArgs(value));
            }
        }

        public class RatingBarChangeEventArgs : EventArgs
        {
            public RatingBarChangeEventArgs(float rating)
            {
                Rating = rating;
            }

            public float Rating { get; }
        }
    }
}
