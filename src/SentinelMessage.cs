/*
 * Maps each SntlMsgId to fixed English text and shows it in a WinForms message box titled
 * "UBCD3600XLT Sentinel". Every id-based Show overload looks up the text, optionally appends extra
 * detail, and passes it to Show(string, SntlMsgLevel). That method alone picks the buttons and
 * icon from the level. The remaining helpers build their own prompts for saving a profile, saving
 * a favorites list, deleting nodes and saving list order. They read Database state, and only the
 * profile prompt saves anything itself. None of the members keeps state between calls apart from
 * the shared MessageDictionary.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;

namespace HomePatrol_Sentinel
{
    public static class SentinelMessage
    {
        ///////////////////////////////////////////////////////////////////
        #region Dictionary

        public static Dictionary<SntlMsgId, string> MessageDictionary = new Dictionary<SntlMsgId, string >
        {
            { SntlMsgId.FirstStartupMessage             , "Check for Firmware and Database Updates?" },
            { SntlMsgId.ErrorMultipleExec               , "UBCD3600XLT Sentinel is already running.\nYou cannot run it more than once." },
            { SntlMsgId.ErrorStartupDB                  ,"Database could not be read.\nUBCD3600XLT Sentinel Installation might be corrupted.\n"+
                                                         "Please reinstall UBCD3600XLT Sentinel."},
            { SntlMsgId.InvalidFavoriteSystemType       , "Cannot add this system type to a favorite channel." },
            { SntlMsgId.ConfirmRestoreSetting           , "Clear user data."},
            { SntlMsgId.ConfirmRestoreSetting2nd        , "All information in your scanner will be erased if you proceed."},
            { SntlMsgId.ConfirmDeleteFavoriteList       , "Selected item will be removed from Favorites List. OK?" },
            { SntlMsgId.ConfirmEraseWriteFavorites      , "Favorites Lists on scanner will be erased if you proceed."},
            { SntlMsgId.CompleteWritingToHp             , "Finished writing to scanner."},
            { SntlMsgId.CompleteReadingFormHp           , "Finished reading from scanner."},
            { SntlMsgId.CompleteRestoreHp               , "Finished Clearing User Data."},
            { SntlMsgId.CompleteUpdateFirm375           , "Finished writing update to scanner.\n\n"
                                                         +"After you disconnect the USB cable, the firmware update will begin."},
            {SntlMsgId.CompleteUpdateFirm376            ,"Finished writing update to scanner.\n\n"
                                                         +"Use your PC's \"Unmount\" function to unmount the scanner before continuing.\n"
                                                         +"Press and hold the power key to start the update.\n"
                                                         +"DO NOT unplug the USB cable until the update completes."},
            { SntlMsgId.CompleteUpdateHpdb              , "Finished updating full database." },
            { SntlMsgId.NoInputedProfileName            , "Enter Profile Name." },
            { SntlMsgId.ExistProfileName                , "Profile Name already exists." },
            { SntlMsgId.InvalidCharForProfileName       , "A Profile Name cannot contain any of the following characters: \n\\ / : * ? \" < > |" },
            { SntlMsgId.NoInputedFavoriteListName       , "Enter Favorites List Name."},
            { SntlMsgId.ExistFavoriteListName           , "Favorites List already exists."},
            { SntlMsgId.NoInputedLoactionName           , "Enter Location Name."},
            { SntlMsgId.ExistLoactionName               , "Location Name already exists."},
            { SntlMsgId.FailureRestoreSd                ,"Database is corrupt.\n"
                                                         +"Operation is canceled."},
            { SntlMsgId.FailureWriteToHp                ,"Database is corrupt.\n"
                                                        +"Operation is canceled."},
            { SntlMsgId.FailureReadFromHp               ,"Reading from unit failed.\n"
                                                        +"Operation is canceled."},
            { SntlMsgId.FailureUpdateFirm               ,"Updating unit failed.\n"
                                                        +"Operation is canceled."},
            { SntlMsgId.FailureUpdateHpdb               , "Updating full database failed.\nOperation is canceled." },
            { SntlMsgId.FailureReconstructHPDB          , "Reconstructing full database failed." },
            { SntlMsgId.FailureLoadProfile              , "Loading Profile file failed." },
            { SntlMsgId.FailureLoadHpdb                 , "Loading full database failed." },
            { SntlMsgId.FailureLoadFaveList             , "Loading Favorites List file failed." },
            { SntlMsgId.FailureSaveProfile              , "Saving Profile file failed." },
            { SntlMsgId.FailureSaveHpdb                 , "Saving full database failed." },
            { SntlMsgId.FailureSaveFaveList             , "Saving Favorites List file failed." },
            { SntlMsgId.InvalidAscii                    , "Illegal character." },
            { SntlMsgId.OverLimit                       , "Over Limit." },
            { SntlMsgId.OverLength                      , "Over Length." },
            { SntlMsgId.OverFaveListDownload            , "Over downloaded Favorites Lists limit.(Max 256)" },
            { SntlMsgId.CurrentFirmNewest               , "This version of the scanner is the current version." },
            { SntlMsgId.CurrentDbNewest                 , "This version of the database is the current version." },
            { SntlMsgId.LowDiskSpace                    , "Scanner Memory Low\n" 
                                                        +"You are running very low space on microSD.\n\n"
                                                        +"Delete items to free up more than 512MB."},
            { SntlMsgId.NotFoundZip                     , "No Zip/Postal code found matching your entry." },
            { SntlMsgId.FailureCreateFaveList           , "Creating Favorites List file failed." },
            { SntlMsgId.FailureCopyFaveList             , "Copying Favorites List failed." },
            { SntlMsgId.FailureRenameFaveList           , "Renaming Favorites List file failed." },
            { SntlMsgId.FailureRemoveFaveList           , "Removing Favorites List file failed." },
            { SntlMsgId.FailureDeleteProfile            , "Deleting Profile failed." },
            { SntlMsgId.FailureMoveUserFolder           , "Changing Sentinel folder failed." },
            { SntlMsgId.ErrorSubfolder                  , "The destination folder is a subfolder of the source folder." },
            { SntlMsgId.ReservedName                    , "Reserved word is not allowed" },
            { SntlMsgId.FailureCreateNew                , "Creating new failed." },
            { SntlMsgId.FailureSave                     , "Saving file failed." },
            { SntlMsgId.FailureAppend                   , "Appending failed." },
            { SntlMsgId.FailureRemove                   , "Removing failed." },
            { SntlMsgId.InvalidFrequency                , "Frequency out of range." },
            { SntlMsgId.InvalidTgid                     , "Invalid TGID." },
            { SntlMsgId.ErrorNonSelectedCell            , "Please select cell." },
            { SntlMsgId.ErrorPasteFormat                , "The clipboard contents cannot be pasted here.\n" + 
                                                         "Make sure the destination area is as large as \n" +
                                                         "the information you want to paste, or select \n" + 
                                                         "only a single cell where you want to paste." },
            { SntlMsgId.BigFavoritesList                , "Favorites List file is over 1MB.Too big." },
            { SntlMsgId.FailurePaste                    , "Paste operation failed." },
            { SntlMsgId.FailureCopy                     , "Copy operation failed." },
            { SntlMsgId.FailureOperation                , "Operation failed." },
            { SntlMsgId.NotImplement                    , "Not implement, Coming soon!!" },
            { SntlMsgId.FailureLoadDiscover             , "Loading Discover file failed." },
            { SntlMsgId.FailureSaveDiscover             , "Saving Discover file failed." },
            { SntlMsgId.CompleteImportHpe               , "Finished importing from hpe file." },
            { SntlMsgId.CompleteExportHpe               , "Finished exporting to hpe file." },
            { SntlMsgId.FailureImportHpe                , "Importing operation failed." },
            { SntlMsgId.FailureExportHpe                , "Exporting operation failed." },
            { SntlMsgId.Duplicated_GlobalAvoids         , "Frequency already avoided." },
            { SntlMsgId.InvalidChar_CollectionName      , "A collection name cannot contain any of the following characters: \n\\ / : * ? \" < > |" },
            { SntlMsgId.InvalidChar_SessionName         , "A session name cannot contain any of the following characters: \n\\ / : * ? \" < > |" },
            { SntlMsgId.NoInputed_dclCollectionName     , "Enter discovery log collection name." },
            { SntlMsgId.NoInputed_CollectionName        , "Enter Collection name." },
            { SntlMsgId.NoInputed_SessionName           , "Enter Session name." },
            { SntlMsgId.Exist_CollectionName            , "Collection Name already exists."},
            { SntlMsgId.Exist_SessionName               , "Session Name already exists."},
            { SntlMsgId.CompleteCopyToClipboard         , "Copied to clipboard." },
            { SntlMsgId.FailureLoadDiscoveryLog         , "Loading Discover log file failed." },
            { SntlMsgId.FailureSaveDiscoveryLog         , "Saving Discover log file failed." },
            { SntlMsgId.CompleteAddChannelsonRange      , "Finished appending channels on range to favorites list."},
            { SntlMsgId.FailureAddChannelsonRange       , "Appending channels on range to favorites list failed."},
            { SntlMsgId.CompleteExptortKml              , "Finished exporting kml file."},
            { SntlMsgId.FailureExptortKml               , "Exporting kml file failed." },
            { SntlMsgId.FailureGoogleEarth              , "Executing Google Earth failed." },
            { SntlMsgId.FailureTooBigFile               , "Maximum 65,535 lines of detail exceeded. Sentinel cannot view additional detail." },
            { SntlMsgId.OverDownLoadListsWriteHp        , "Over 256 Favorites Lists Selected for Download.\nPlease select fewer." },
            { SntlMsgId.ConfirmRemoveAllFrequencies     , "All Frequencies will be removed. OK?" },
            { SntlMsgId.ErrorNonSelectedFrequency       , "Please select frequency." },
            { SntlMsgId.OverLimit_Frequencies           , "Over frequencies limit. " }
        };

        #endregion

        ///////////////////////////////////////////////////////////////////
        internal static string GetMessage(SntlMsgId code)
        {
            // The dictionary indexer has no fallback, so an id with no entry throws
            // KeyNotFoundException instead of returning empty text.
            return MessageDictionary[code];
        }

        internal static void Show(SntlMsgId MsgID)
        {
            // This overload always shows the Error level (OK button, error icon) and returns
            // nothing. Callers that need the user's answer must use an overload that returns
            // DialogResult.
            string message = MessageDictionary[MsgID];
            Show(message, SntlMsgLevel.Error);
        }

        internal static DialogResult Show(SntlMsgId MsgID, string AdditiveIinformation)
        {
            // The extra detail goes after a blank line. For example, FailureSaveProfile plus "disk
            // full" becomes "Saving Profile file failed.\n\ndisk full". String concatenation
            // treats a null detail as empty, so the text then just ends with the two newlines.
            string message = MessageDictionary[MsgID] + "\n\n" + AdditiveIinformation;
            return Show(message, SntlMsgLevel.Error);
        }

        internal static DialogResult Show(SntlMsgId MsgID, SntlMsgLevel Level, string AdditiveIinformation)
        {
            // Builds the text the same way as the Error-only overload above, but passes the
            // caller's level through so Confirm can offer OK/Cancel.
            string message = MessageDictionary[MsgID] + "\n\n" + AdditiveIinformation;
            return Show(message, Level);
        }

        internal static DialogResult Show(SntlMsgId MsgID, SntlMsgLevel Level )
        {
            // Shows the stored text unchanged at the given level. Pass Confirm here when an
            // OK/Cancel answer is needed for a dictionary message such as
            // ConfirmDeleteFavoriteList.
            string message = MessageDictionary[MsgID];
            return Show(message,Level);
        }

        internal static DialogResult Show(string Message)
        {
            // Free text with no level is treated as an error: OK button only, error icon.
            return Show(Message, SntlMsgLevel.Error);
        }

        internal static DialogResult Show(string Message, SntlMsgLevel Level)
        {
            // This title string is repeated literally in each helper below, so changing it means
            // changing every copy.
            string title = "UBCD3600XLT Sentinel";
            MessageBoxButtons Buttons;
            MessageBoxIcon Icon;

            // Level chooses both the buttons and the icon. Confirm is the only level with two
            // buttons, so it is the only one whose result can be DialogResult.Cancel; every other
            // level can only return OK.
            switch (Level)
            {
                case SntlMsgLevel.Information:
                    Buttons = MessageBoxButtons.OK;
                    Icon = MessageBoxIcon.Asterisk;
                    break;
                // Callers of a Confirm message should act only when the result equals
                // DialogResult.OK. Closing the box with Escape or the close button yields Cancel.
                case SntlMsgLevel.Confirm:
                    Buttons = MessageBoxButtons.OKCancel;
                    Icon = MessageBoxIcon.Exclamation;
                    break;
                // Warning shares the Exclamation icon with Confirm but offers only OK, so it
                // cannot be used to ask a question.
                case SntlMsgLevel.Warning:
                    Buttons = MessageBoxButtons.OK;
                    Icon = MessageBoxIcon.Exclamation;
                    break;
                case SntlMsgLevel.Error:
                // The default branch also catches any SntlMsgLevel value not listed, such as an
                // integer cast to the enum, and shows it as an error.
                default:
                    Buttons = MessageBoxButtons.OK;
                    Icon = MessageBoxIcon.Error;
                    break;
            }

            // MessageBox.Show is modal and blocks the calling thread until the user closes the
            // box; the result is passed back unchanged.
            DialogResult result = MessageBox.Show(Message, title, Buttons, Icon);
            return result;
        }

        internal static DialogResult ShowSaveConfirmDialog()
        {
            // The prompt appears only when the profile database reports changes. Otherwise No is
            // returned without a dialog, so an unmodified profile looks to callers like the user
            // declining to save.
            if (Database.IsModified())
            {
                // For example, profile "Home" gives the prompt Save changes to "Home"?
                string message = "Save changes to \"" + Database.ProfileDatabase.ProfileName + "\"?";
                // Yes/No/Cancel lets the caller tell "discard" (No) from "abort the pending
                // action" (Cancel).
                DialogResult result = MessageBox.Show(message, "UBCD3600XLT Sentinel", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Exclamation);
                switch (result)
                {
                    // On Yes the profile is saved here, before returning. The caller receives Yes
                    // after Database.Save has run and must not save again.
                    case DialogResult.Yes:
                        Database.Save();
                        break;
                    // Cancel and No change nothing here; stopping or continuing the pending action
                    // is left to the caller.
                    case DialogResult.Cancel:
                        break;
                    case DialogResult.No:
                        break;
                }
                return result;
            }
            return System.Windows.Forms.DialogResult.No;
        }

        internal static DialogResult ShowSaveFle_ConfirmDialog(FavoriteRoot FavoritesList)
        {
            // Asks when either the list's own Modified flag or the favorites database reports
            // changes, so an edit to either one is enough to prompt.
            if (FavoritesList.Modified || Database.FavoriteDatabase.IsModified())
            {
                string message = "Save changes to Favorites List \"" + FavoritesList.DispName + "\"?";
                DialogResult result = MessageBox.Show(message, "UBCD3600XLT Sentinel", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Exclamation);
                // Unlike the profile prompt above, this returns the answer without saving. The
                // caller must perform the save itself on Yes.
                return result;
            }
            // With nothing modified there is no dialog, and No is returned just as in the profile
            // prompt.
            return System.Windows.Forms.DialogResult.No;
        }

        /// <summary>
        /// count is used only for the text; the method does not check it against anything.
        /// </summary>
        internal static DialogResult ShowDeleteConfirmDialog(SntlDB_Node delete, int count)
        {

            // A node with no title cannot be named in the prompt. No is returned without a dialog,
            // so callers treat it as a declined delete.
            if (string.IsNullOrEmpty(delete.Title))
            {
                return DialogResult.No;
            }

            string message;
            SntlDB_Node node;
            string parentName;

            // For example, count 3 and title "Department" start the text as "Selected 3
            // Department(s)".
            message = "Selected " + count.ToString() + " " + delete.Title + "(s)";

            // The parent is named only when it exists and has a non-empty title. With parent
            // "Police" the text ends " will be removed from Police. OK?"; otherwise it ends " will
            // be removed. OK?".
            node = delete.Parent;
            parentName = null;
            if (node != null && !string.IsNullOrEmpty(node.Title))
            {
                parentName = node.Title;
            }
            if (!string.IsNullOrEmpty(parentName))
            {
                message += " will be removed from " + parentName + ". OK?";
            }
            else
            {
                message += " will be removed. OK?";
            }
            // Yes/No only, so the result is never Cancel; closing the box through the title bar is
            // not offered.
            return MessageBox.Show(message, "UBCD3600XLT Sentinel", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);
        }

        internal static DialogResult ShowDeleteConfirmDialog(string name)
        {

            // The name is inserted exactly as given, for example "Selected Fire will be removed.
            // OK?".
            string message = "Selected " + name + " will be removed. OK?";
            return MessageBox.Show(message, "UBCD3600XLT Sentinel", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);
        }

        internal static DialogResult ShowSaveFlOderConfirmDialog()
        {
            string message = "Save Order of Favorites Lists\"?";
            // Yes/No/Cancel so the caller can save, discard or abort. Nothing is saved here.
            return MessageBox.Show(message, "UBCD3600XLT Sentinel", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Exclamation);
        }

    }
}
