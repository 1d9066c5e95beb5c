/*
 * Shows an Android alert dialog with a text field and an optional checkbox, and returns the user's
 * choice as an awaitable result. The assembly attribute registers the class with the Xamarin.Forms
 * dependency service. Show builds the views on Models.Forms.Context and wires both buttons to
 * complete one TaskCompletionSource. It returns that task at once, so callers await the button
 * press rather than block on it.
 */
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.Views;
using Android.Widget;
using ExplorerDx.Services;

[assembly: Xamarin.Forms.Dependency(typeof(ExplorerDx.Droid.Services.EntryAlertService))]
namespace ExplorerDx.Droid.Services
{
    public class EntryAlertService : IEntryAlertService
    {
        public Task<EntryAlertResult> Show(string title, string message, string defaultInputText, string accept, string cancel, bool isPassword = false, bool isChecked = true, string checkboxMessage = "")
        {
            // The task stays pending until one of the two button handlers calls SetResult.
            TaskCompletionSource<EntryAlertResult> tcs = new TaskCompletionSource<EntryAlertResult>();

            EditText input = new EditText(Models.Forms.Context);
            // In password mode the field masks its input and is not prefilled, so defaultInputText
            // is ignored.
            if (isPassword)
            {
                input.InputType = Android.Text.InputTypes.ClassText | Android.Text.InputTypes.TextVariationPassword;
            }
            else
            {
                input.Text = defaultInputText;
            }

            //Add EditBox and Checkbox to LinearLayout
            LinearLayout layout = new LinearLayout(Models.Forms.Context);
            layout.Orientation = Orientation.Vertical;
            layout.AddView(input);
            CheckBox chkbox = null;

            // The checkbox is created only when a label is supplied; otherwise chkbox stays null,
            // and IsChecked reports false for it.
            if (!string.IsNullOrEmpty(checkboxMessage))
            {
                chkbox = new CheckBox(Models.Forms.Context);
                chkbox.Text = checkboxMessage;
                chkbox.TextAlignment = Android.Views.TextAlignment.TextStart;
                chkbox.Checked = isChecked;
                layout.AddView(chkbox);
            }
            AlertDialog.Builder alert = new AlertDialog.Builder(Models.Forms.Context);
            alert.SetTitle(title);
            alert.SetMessage(message);
            alert.SetView(layout);
            // Without this, back or an outside tap could close the dialog without running either
            // handler, and the returned task would never complete.
            alert.SetCancelable(false);
            alert.SetNegativeButton(cancel, (o, e) =>
            {
                // Cancel always reports IsChecked as false, whatever the checkbox shows, but still
                // returns the typed text.
                tcs.SetResult(new EntryAlertResult() { PressedButtonTitle = cancel, InputText = input.Text, IsChecked = false });
            });

            alert.SetPositiveButton(accept, (o, e) =>
            {
                tcs.SetResult(new EntryAlertResult() { PressedButtonTitle = accept, InputText = input.Text, IsChecked = IsChecked(chkbox) });
            });

            alert.Show();

            return tcs.Task;
        }

        /// <summary>
        /// Treats a missing checkbox as unchecked, so the accept handler works whether or not one
        /// was added.
        /// </summary>
        private bool IsChecked(CheckBox chkbox)
        {
            return chkbox != null && chkbox.Checked;
        }
    }
}
