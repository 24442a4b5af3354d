/*
 * Opens a URI by trying three ways in turn: the shell's default handler, then iexplore.exe, then a
 * non-modal window hosting a WebBrowser. Each failed attempt's exception is swallowed.
 */
using System.Diagnostics;
using System.Windows.Forms;

namespace TormeRa
{
	public static class WebUtil
	{

		public static void EjecutarNavegador(string uri)
		{

			try
			{
				Process.Start(uri);
				return;
			}
			catch
			{ }

			try
			{
				Process pro = new Process();
				pro.StartInfo.FileName = "iexplore.exe";
				pro.StartInfo.Arguments = uri;
				pro.Start();
				return;
			}
			catch
			{ }

			WebBrowser wb = new WebBrowser();
			wb.Dock = DockStyle.Fill;

			Form frm = new Form();
			// Screens under 1000 pixels wide get a maximized window; others get a 1000 by 720
			// window centred on screen.
			if (Screen.PrimaryScreen.WorkingArea.Width < 1000)
				frm.WindowState = FormWindowState.Maximized;
			else
			{
				frm.Width = 1000;
				frm.Height = 720;
				frm.StartPosition = FormStartPosition.CenterScreen;
			}

			frm.Text = uri;
			frm.Controls.Add(wb);
			wb.Navigate(uri);

			frm.Show();
		}
	}
}
