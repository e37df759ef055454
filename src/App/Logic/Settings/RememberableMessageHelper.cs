/*
 * Stores per-user "don't ask again" answers for message boxes in the user settings.
 * RememberableMessages is a flat StringCollection of pairs: a Keys name followed by the name of
 * the DialogResult chosen for it. Each method creates the collection when it is null, but only
 * RememberMessage and ResetRememberedMessages save it.
 */
using System;
using System.Collections.Specialized;
using System.Windows.Forms;

namespace Alrato.Ff.App.Logic.Settings {
    public class RememberableMessageHelper {
        public static bool IsRemembered(Keys key) {
            if ((UserSettings.Default.RememberableMessages == null)) {
                // The new empty collection is not saved here; it is written only by a later Save.
                UserSettings.Default.RememberableMessages = new StringCollection();
                return false;
            }
            else {
                // Contains searches the whole flat list, so it matches the key name wherever it
                // sits.
                return UserSettings.Default.RememberableMessages.Contains(key.ToString());
            }
        }
        
        public static DialogResult GetRememberedDialogResult(Keys key) {
            if ((UserSettings.Default.RememberableMessages == null)) {
                UserSettings.Default.RememberableMessages = new StringCollection();
            }
            else {
                int index = UserSettings.Default.RememberableMessages.IndexOf(key.ToString());
                if ((index >= 0)) {
                    // The answer sits in the slot right after the key: for [PaymentPrintPreview,
                    // Yes], IndexOf gives 0 and the value read at 1 is "Yes".
                    string storedResult = UserSettings.Default.RememberableMessages[(index + 1)];
                    // Enum.Parse turns the stored name back into a DialogResult value.
                    return ((DialogResult)(Enum.Parse(typeof(DialogResult), storedResult)));
                }
            }
            // None is returned both when nothing is stored for the key and when the collection had
            // to be created.
            return DialogResult.None;
        }
        
        public static void RememberMessage(Keys key, DialogResult result) {
            if ((UserSettings.Default.RememberableMessages == null)) {
                // A missing list is created first, and the answer is then stored in it.
                UserSettings.Default.RememberableMessages = new StringCollection();
            }
            int index = UserSettings.Default.RememberableMessages.IndexOf(key.ToString());
            // Only a key that is not yet stored is added, so a second call for the same key keeps
            // the first answer and does not save.
            if ((index == -1)) {
                UserSettings.Default.RememberableMessages.Add(key.ToString());
                UserSettings.Default.RememberableMessages.Add(result.ToString());
                UserSettings.Default.Save();
            }
        }
        
        public static void ResetRememberedMessages() {
            if ((UserSettings.Default.RememberableMessages == null)) {
                UserSettings.Default.RememberableMessages = new StringCollection();
            }
            else {
                UserSettings.Default.RememberableMessages.Clear();
            }
            // Saving after a clear persists the empty list, so every message is asked again.
            UserSettings.Default.Save();
        }
        
        public enum Keys {
            
            /// <summary>
            /// Keys are stored by their names, not their numbers, so renaming a member loses the
            /// answer remembered for it.
            /// </summary>
            PaymentPrintPreview = 0,
            
            PrintCancellationNotes = 1,
        }
    }
}
