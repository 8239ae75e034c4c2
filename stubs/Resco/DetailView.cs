// Stand-in for Resco's DetailView control (the vendor's library can't be had here), written from
// the calls of Peldalio.Modules.Help. Page breaks cut the items into pages, each page ending with
// its break. The current page's rows are drawn with their label text, font and colours, and a
// pager strip of the page titles is drawn when PagerHeight > 0; a click on a title shows that page.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Resco.Controls.DetailView
{
	public enum FillDirection { TopToBottom, LeftToRight }

	public enum ItemBorder { None, Flat }

	public enum RescoItemStyle { Flat, Raised }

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

	public class Item
	{
		public string Name { get; set; }
		public RescoItemStyle Style { get; set; }
		public ItemBorder ItemBorder { get; set; }
		public int Height { get; set; } = 16;
		public bool AutoHeight { get; set; }
		public string Label { get; set; } = "";
		public HorizontalAlignment LabelAlignment { get; set; }
		public bool LabelAutoHeight { get; set; }
		public int LabelHeight { get; set; }
		public Font LabelFont { get; set; }
		public Color LabelForeColor { get; set; } = Color.Transparent;
		public Color LabelBackColor { get; set; } = Color.Transparent;
		public string Text { get; set; } = "";
		public HorizontalAlignment TextAlign { get; set; }
		public Font TextFont { get; set; }
		public Color TextForeColor { get; set; }
		public Color TextBackColor { get; set; }

		/// <summary>
		/// Position of the item in its DetailView's Items.
		/// </summary>
		public int Index { get; internal set; } = -1;
	}

	public class ItemTextBox : Item
	{
	}

	/// <summary>
	/// Ends a page; its Text is the page's title in the pager.
	/// </summary>
	public class ItemPageBreak : Item
	{
	}

	public class ItemCollection : Collection<Item>
	{
		private readonly DetailView _owner;

		internal ItemCollection(DetailView Owner)
		{
			_owner = Owner;
		}

		protected override void InsertItem(int index, Item item)
		{
			base.InsertItem(index, item);
			_owner.ItemsChanged();
		}

		protected override void RemoveItem(int index)
		{
			base.RemoveItem(index);
			_owner.ItemsChanged();
		}

		protected override void SetItem(int index, Item item)
		{
			base.SetItem(index, item);
			_owner.ItemsChanged();
		}

		protected override void ClearItems()
		{
			base.ClearItems();
			_owner.ItemsChanged();
		}
	}

	public class Page
	{
		private readonly DetailView _owner;

		internal Page(DetailView Owner, int PageIndex, ItemPageBreak PagingItem)
		{
			_owner = Owner;
			this.PageIndex = PageIndex;
			this.PagingItem = PagingItem;
		}

		public int PageIndex { get; private set; }
		public ItemPageBreak PagingItem { get; private set; }

		public void Show()
		{
			_owner.ShowPage(this);
		}
	}

	public class PageChangeEventArgs : EventArgs
	{
	}

	public delegate void PageChangingEventHandler(object sender, PageChangeEventArgs e);

	public class DetailView : Control
	{
		private readonly List<Page> _pages = new List<Page>();
		private int _currentPageIndex;
		private Item _selectedItem;

		public DetailView()
		{
			Items = new ItemCollection(this);
			SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true);
		}

		public event PageChangingEventHandler PageChanging;
		public event EventHandler PageChanged;

		public ItemCollection Items { get; private set; }
		public GradientColor GradientBackColor { get; set; } = new GradientColor(Color.White, Color.White, FillDirection.TopToBottom);
		public bool UseGradient { get; set; }
		public int LabelWidth { get; set; }
		public int PagerHeight { get; set; }
		public int ScrollbarWidth { get; set; }
		public bool TouchScrolling { get; set; }
		public int TouchSensitivity { get; set; }

		public IList<Page> Pages
		{
			get { return _pages.AsReadOnly(); }
		}

		public int CurrentPageIndex
		{
			get { return _currentPageIndex; }
		}

		public Page CurrentPage
		{
			get { return _currentPageIndex < _pages.Count ? _pages[_currentPageIndex] : null; }
		}

		public Item SelectedItem
		{
			get { return _selectedItem; }
			set
			{
				_selectedItem = value;
				Invalidate();
			}
		}

		/// <summary>
		/// Numbers the items and cuts them into pages again, starting from the first page.
		/// </summary>
		internal void ItemsChanged()
		{
			_pages.Clear();
			for (int i = 0; i < Items.Count; i++)
			{
				Items[i].Index = i;
				if (Items[i] is ItemPageBreak)
					_pages.Add(new Page(this, _pages.Count, (ItemPageBreak)Items[i]));
			}
			_currentPageIndex = 0;
			_selectedItem = null;
			Invalidate();
		}

		internal void ShowPage(Page page)
		{
			if (PageChanging != null)
				PageChanging(this, new PageChangeEventArgs());
			_currentPageIndex = page.PageIndex;
			if (PageChanged != null)
				PageChanged(this, EventArgs.Empty);
			Invalidate();
		}

		protected override bool IsInputKey(Keys keyData)
		{
			switch (keyData & Keys.KeyCode)
			{
				case Keys.Left:
				case Keys.Right:
				case Keys.Up:
				case Keys.Down:
					return true;
			}
			return base.IsInputKey(keyData);
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			Focus();
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp(e);
			if (PagerHeight <= 0 || _pages.Count == 0 || e.Y < ClientSize.Height - PagerHeight)
				return;
			int page = e.X * _pages.Count / Math.Max(1, ClientSize.Width);
			if (page >= 0 && page < _pages.Count)
				_pages[page].Show();
		}

		private static Color Or(Color color, Color fallback)
		{
			return color.IsEmpty || color == Color.Transparent ? fallback : color;
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			Graphics g = e.Graphics;
			Rectangle area = ClientRectangle;
			if (UseGradient && area.Width > 0 && area.Height > 0)
			{
				using (Brush brush = new LinearGradientBrush(area, GradientBackColor.StartColor, GradientBackColor.EndColor,
					GradientBackColor.FillDirection == FillDirection.TopToBottom ? LinearGradientMode.Vertical : LinearGradientMode.Horizontal))
					g.FillRectangle(brush, area);
			}
			else
			{
				g.Clear(BackColor);
			}
			Page page = CurrentPage;
			int width = area.Width - ScrollbarWidth;
			int y = 0;
			int first = page == null || page.PageIndex == 0 ? 0 : _pages[page.PageIndex - 1].PagingItem.Index + 1;
			int last = page == null ? Items.Count - 1 : page.PagingItem.Index - 1;
			for (int i = first; i <= last; i++)
			{
				Item item = Items[i];
				Font font = item.LabelFont ?? Font;
				int height = item.Height;
				if (item.LabelAutoHeight)
					height = Math.Max(height, (int)Math.Ceiling(g.MeasureString(item.Label, font, width).Height));
				Rectangle row = new Rectangle(0, y, width, height);
				Color rowBack = Or(item.LabelBackColor, Color.Empty);
				if (!rowBack.IsEmpty)
					using (Brush back = new SolidBrush(rowBack))
						g.FillRectangle(back, row);
				StringFormat format = new StringFormat();
				format.Alignment = item.LabelAlignment == HorizontalAlignment.Center ? StringAlignment.Center
					: item.LabelAlignment == HorizontalAlignment.Right ? StringAlignment.Far : StringAlignment.Near;
				using (Brush fore = new SolidBrush(Or(item.LabelForeColor, ForeColor)))
					g.DrawString(item.Label, font, fore, row, format);
				y += height;
			}
			if (PagerHeight > 0 && _pages.Count > 0)
			{
				int cell = area.Width / _pages.Count;
				StringFormat center = new StringFormat();
				center.Alignment = StringAlignment.Center;
				center.LineAlignment = StringAlignment.Center;
				for (int p = 0; p < _pages.Count; p++)
				{
					Rectangle tab = new Rectangle(p * cell, area.Height - PagerHeight, cell, PagerHeight);
					bool current = p == _currentPageIndex;
					using (Brush back = new SolidBrush(current ? ForeColor : BackColor))
					using (Brush fore = new SolidBrush(current ? BackColor : ForeColor))
					using (Pen line = new Pen(ForeColor))
					{
						g.FillRectangle(back, tab);
						g.DrawRectangle(line, tab.X, tab.Y, tab.Width - 1, tab.Height - 1);
						g.DrawString(_pages[p].PagingItem.Text, Font, fore, tab, center);
					}
				}
			}
		}
	}
}
