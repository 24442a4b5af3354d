/*
 * Gives a ComboBox copy, cut, paste and undo through IControlShortCut. The text from before the
 * last cut or paste is kept in oldText for Undo to restore.
 */
using System.Windows.Forms;

namespace TormeRa
{
public class myComboBox : IControlShortCut
{
	
	string oldText;
	ComboBox cbo;
	public myComboBox(ComboBox _cbo)
	{
		cbo = _cbo;
		oldText = cbo.Text;
	}
	public void Copy()
	{
		if (cbo.SelectedText != string.Empty)
			Clipboard.SetText(cbo.SelectedText);
	}
	public void Cut()
	{
		if (cbo.SelectedText != string.Empty)
		{
			oldText = cbo.Text;
			string strText = cbo.SelectedText;
			int idx = cbo.SelectionStart;
			cbo.SelectedText = cbo.SelectedText.Replace(strText, "");
			cbo.SelectionStart = idx;
			Clipboard.SetText(strText);
		}
	}
	public void Paste()
	{
		oldText = cbo.Text;
		string strText = Clipboard.GetText();
		int idx = cbo.SelectionStart;
		if (cbo.SelectedText != string.Empty)
			cbo.SelectedText = cbo.SelectedText.Replace(cbo.SelectedText, strText);
		else
		{
			cbo.Text = cbo.Text.Insert(cbo.SelectionStart, strText);
			cbo.SelectionStart = idx + strText.Length;
		}
	}
	/// <summary>
	/// Only one level is kept, so repeated calls restore the same text. An empty oldText does
	/// nothing.
	/// </summary>
	public void Undo()
	{
		if (oldText != string.Empty)
			cbo.Text = oldText;
	}
}
}
