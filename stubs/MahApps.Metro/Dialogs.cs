// Stand-in for MahApps.Metro.Controls.Dialogs (in-house fork). The parts import the namespace but
// call none of its dialogs; the answers of a message dialog are its one type here.
namespace MahApps.Metro.Controls.Dialogs
{
    public enum MessageDialogResult
    {
        Negative,
        Affirmative
    }
}
