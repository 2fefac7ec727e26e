namespace AdsKiller.GUI
{
	public partial class BlockingForm : System.Windows.Forms.Form
	{
        #region Constructor
		/// <summary>
		/// All five ad-type checkboxes start unchecked after InitializeComponent runs.
		/// </summary>
		public BlockingForm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}
        #endregion
	}
}
