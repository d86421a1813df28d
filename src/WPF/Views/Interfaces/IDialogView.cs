/*
 * Lists the WPF Window members for showing a modal dialog and reading its nullable result.
 */
using System.Windows;
namespace E3series.Simplify.WPF.Views.Interfaces
{
    internal interface IDialogView
    {
        object DataContext { get; set; }
        void Close();        
        bool? ShowDialog();
        bool? DialogResult { get; set; }
    }
}
