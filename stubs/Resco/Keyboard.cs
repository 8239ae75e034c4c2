// Stand-in for Resco's CustomKeyboard control (the vendor's library can't be had here), written
// from its callers. It holds its layouts and key descriptors and draws the keys of the active
// layout. A click on a key types the key's text into the focused text box unless it is a
// function key, then raises KeyboardKeyUp. The control never takes the focus itself.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Resco.Controls.Keyboard
{
	public enum FillDirection { Horizontal, Vertical, ForwardDiagonal, BackwardDiagonal }

	public enum Alignment { TopLeft, TopCenter, TopRight, MiddleLeft, MiddleCenter, MiddleRight, BottomLeft, BottomCenter, BottomRight }

	public enum SkinType { None, User }

	public class GradientColor
	{
		public Color StartColor;
		public Color EndColor;
		public FillDirection FillDirection;

		public GradientColor(Color StartColor, Color EndColor, FillDirection FillDirection)
		{
			this.StartColor = StartColor;
			this.EndColor = EndColor;
			this.FillDirection = FillDirection;
		}
	}

	public class KeyDescriptor
	{
		public enum KeyDataSource { Text, KeyText }

		public string Name { get; set; }
		public string Text { get; set; }
		public string KeyText { get; set; }
		public Keys Keys { get; set; }
		public KeyDataSource KeyValueSource { get; set; }
		public bool IsFunctionKey { get; set; }
		public Rectangle Bounds { get; set; }
		public Font Font { get; set; }
		public Color BackColor { get; set; }
		public Color ForeColor { get; set; }
		public Color SelectedBackColor { get; set; }
		public Color SelectedForeColor { get; set; }
		public GradientColor GradientBackColor { get; set; }
		public float BorderWidth { get; set; } = 1F;
		public Alignment TextAlignment { get; set; }
	}

	public class Layout
	{
		public string Name { get; set; }
		public int Height { get; set; }
		public SkinType UseSkin { get; set; }
		public List<KeyDescriptor> KeyDescriptors { get; } = new List<KeyDescriptor>();
	}

	public class KeyPressedEventArgs : EventArgs
	{
		public KeyDescriptor Key { get; private set; }

		public KeyPressedEventArgs(KeyDescriptor Key)
		{
			this.Key = Key;
		}
	}

	public delegate void KeyPressedEventHandler(object sender, KeyPressedEventArgs e);

	public class CustomKeyboard : Control
	{
		private KeyDescriptor _pressed;

		public CustomKeyboard()
		{
			SetStyle(ControlStyles.Selectable, false);
			SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint, true);
		}

		public event KeyPressedEventHandler KeyboardKeyUp;

		public bool AutoCorrectForVgaDevice { get; set; }
		public List<Layout> KeyboardLayouts { get; } = new List<Layout>();
		public int ActiveLayoutIndex { get; set; }

		public void ShowSipKeyboard(Form Owner)
		{
			Visible = true;
		}

		public void HideSipKeyboard(Form Owner)
		{
			Visible = false;
		}

		private KeyDescriptor KeyAt(Point Location)
		{
			if (ActiveLayoutIndex >= KeyboardLayouts.Count)
				return null;
			foreach (KeyDescriptor key in KeyboardLayouts[ActiveLayoutIndex].KeyDescriptors)
				if (key.Bounds.Contains(Location))
					return key;
			return null;
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			_pressed = KeyAt(e.Location);
			Invalidate();
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp(e);
			KeyDescriptor key = KeyAt(e.Location);
			bool released = key != null && key == _pressed;
			_pressed = null;
			Invalidate();
			if (!released)
				return;
			if (!key.IsFunctionKey)
				TypeKey(key);
			if (KeyboardKeyUp != null)
				KeyboardKeyUp(this, new KeyPressedEventArgs(key));
		}

		/// <summary>
		/// Puts the key's text in place of the selection of the focused text box, within its MaxLength.
		/// </summary>
		private void TypeKey(KeyDescriptor key)
		{
			Form form = FindForm();
			TextBoxBase box = form == null ? null : form.ActiveControl as TextBoxBase;
			if (box == null)
				return;
			if (box.MaxLength > 0 && box.TextLength - box.SelectionLength + key.Text.Length > box.MaxLength)
				return;
			box.SelectedText = key.Text;
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			e.Graphics.Clear(BackColor);
			if (ActiveLayoutIndex >= KeyboardLayouts.Count)
				return;
			StringFormat format = new StringFormat();
			format.Alignment = StringAlignment.Center;
			format.LineAlignment = StringAlignment.Center;
			foreach (KeyDescriptor key in KeyboardLayouts[ActiveLayoutIndex].KeyDescriptors)
			{
				if (key.Bounds.Width <= 0 || key.Bounds.Height <= 0)
					continue;
				bool pressed = key == _pressed;
				using (Brush back = new SolidBrush(pressed ? key.SelectedBackColor : key.BackColor))
				using (Brush fore = new SolidBrush(pressed ? key.SelectedForeColor : key.ForeColor))
				using (Pen border = new Pen(key.GradientBackColor == null ? Color.Gray : key.GradientBackColor.EndColor, key.BorderWidth))
				{
					e.Graphics.FillRectangle(back, key.Bounds);
					e.Graphics.DrawRectangle(border, key.Bounds.X, key.Bounds.Y, key.Bounds.Width - 1, key.Bounds.Height - 1);
					e.Graphics.DrawString(key.Text, key.Font ?? Font, fore, key.Bounds, format);
				}
			}
		}
	}
}
