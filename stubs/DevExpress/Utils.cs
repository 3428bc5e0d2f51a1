// Stand-in for DevExpress.Utils (ToolTipController, SuperToolTip and their enums) as LanleLia's forms use them,
// on a plain Windows Forms ToolTip, with only the members those forms call. Not the commercial library.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace DevExpress.Utils
{
	public enum DefaultBoolean { True, False, Default }
	public enum ToolTipIconType { None, Application, Asterisk, Error, Exclamation, Hand, Information, Question, Warning, WindLogo }
	public enum ToolTipType { Default, Standard, SuperTip, Flyout }
	public enum HorzAlignment { Default, Near, Center, Far }

	public class ToolTipItem
	{
		public string Text { get; set; }
		public Image Image { get; set; }
		public DefaultBoolean AllowHtmlText { get; set; }
	}

	public class SuperToolTipSetupArgs
	{
		public SuperToolTipSetupArgs()
		{
			Title = new ToolTipItem();
			Contents = new ToolTipItem();
			Footer = new ToolTipItem();
		}

		public ToolTipItem Title { get; private set; }
		public ToolTipItem Contents { get; private set; }
		public ToolTipItem Footer { get; private set; }
		public bool ShowFooterSeparator { get; set; }
	}

	public class SuperToolTip
	{
		internal SuperToolTipSetupArgs args;
		public void Setup(SuperToolTipSetupArgs args) { this.args = args; }
	}

	public class ToolTipControllerShowEventArgs
	{
		public SuperToolTip SuperTip { get; set; }
		public ToolTipType ToolTipType { get; set; }
		public bool Rounded { get; set; }
		public int RoundRadius { get; set; }
	}

	/// <summary>Per-control tooltips with a title, and ShowHint for a SuperToolTip near the cursor.</summary>
	public class ToolTipController : Component
	{
		private readonly ToolTip tip = new ToolTip();

		public ToolTipController() { }
		public ToolTipController(IContainer container) { container.Add(this); }

		public int AutoPopDelay
		{
			get { return tip.AutoPopDelay; }
			set { tip.AutoPopDelay = value; }
		}

		public void SetToolTip(Control control, string text) { tip.SetToolTip(control, text); }
		/// <summary>
		/// SetTitle, SetAllowHtmlText and SetToolTipIconType do nothing here, so a control's
		/// tooltip shows plain text with no title or icon, whereas DevExpress applies each setting
		/// to that control.
		/// </summary>
		public void SetTitle(Control control, string title) { }
		public void SetAllowHtmlText(Control control, DefaultBoolean allow) { }
		public void SetToolTipIconType(Control control, ToolTipIconType type) { }

		public void ShowHint(ToolTipControllerShowEventArgs args)
		{
			SuperToolTipSetupArgs setup = args.SuperTip.args;
			string contents = setup.Contents.AllowHtmlText == DefaultBoolean.True ? Regex.Replace(setup.Contents.Text ?? "", "<[^>]*>", "") : setup.Contents.Text;
			tip.ToolTipTitle = setup.Title.Text;
			Form form = Form.ActiveForm;
			if (form != null)
				tip.Show(contents + "\n" + setup.Footer.Text, form, form.PointToClient(Cursor.Position + new Size(12, 12)), AutoPopDelay);
		}
	}
}
