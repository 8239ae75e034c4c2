// Stand-in for Resco's AdvancedList control (the vendor's library can't be had here). It holds
// only what Peldalio.Modules.Skin uses: the list's colours and its row templates with their
// colours and gradient. It keeps real values; rows are not drawn.
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Resco.Controls.AdvancedList
{
	public enum FillDirection { Horizontal, Vertical }

	public class GradientColor
	{
		public Color StartColor;
		public Color MiddleColor1;
		public Color MiddleColor2;
		public Color EndColor;
		public FillDirection FillDirection = FillDirection.Horizontal;
	}

	public class RowTemplate
	{
		public Color BackColor;
		public Color ForeColor;
		public bool UseGradient;
		public GradientColor GradientBackColor = new GradientColor();
	}

	public class TemplateSet : List<RowTemplate>
	{
	}

	public class AdvancedList : Control
	{
		private readonly TemplateSet _templates = new TemplateSet();

		public Color GridColor { get; set; }

		public TemplateSet Templates
		{
			get { return _templates; }
		}
	}
}
