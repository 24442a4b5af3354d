// Stand-in for DevComponents DotNetBar (TaskDialogInfo), written from this program's callers.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    /// <summary>Content of a task dialog: header, text, choices (radio commands), buttons and footer.</summary>
    public class TaskDialogInfo
    {
        public TaskDialogInfo(string title, eTaskDialogIcon taskDialogIcon, string header, string text, eTaskDialogButton dialogButtons,
            eTaskDialogBackgroundColor dialogColor, Command[] radioButtons, Command[] buttons, Command checkBoxCommand, string footerText, Image footerImage)
        {
            Title = title;
            TaskDialogIcon = taskDialogIcon;
            Header = header;
            Text = text;
            DialogButtons = dialogButtons;
            DialogColor = dialogColor;
            RadioButtons = radioButtons;
            Buttons = buttons;
            CheckBoxCommand = checkBoxCommand;
            FooterText = footerText;
            FooterImage = footerImage;
        }

        public string Title { get; set; }
        public eTaskDialogIcon TaskDialogIcon { get; set; }
        public string Header { get; set; }
        public string Text { get; set; }
        public eTaskDialogButton DialogButtons { get; set; }
        public eTaskDialogBackgroundColor DialogColor { get; set; }
        public Command[] RadioButtons { get; set; }
        public Command[] Buttons { get; set; }
        public Command CheckBoxCommand { get; set; }
        public string FooterText { get; set; }
        public Image FooterImage { get; set; }
    }
}
