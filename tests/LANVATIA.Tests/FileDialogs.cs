using System;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace LANVATIA.Tests
{
    /// <summary>Answers Mono's file dialog as the user does: the file name typed, Open or Save clicked.</summary>
    internal static class FileDialogs
    {
        /// <summary>
        /// The dialog makes thumbnails of the pictures it lists on a thread that holds a lock while it
        /// waits for the UI thread, and Open or Save takes that lock on the UI thread, so a click while
        /// a thumbnail waits never ends. The UI is pumped until the folder is listed and the lock is
        /// free; the lock is then taken and kept, so no thumbnail waits for the UI any more.
        /// </summary>
        public static void Answer(Form frm, string strFile)
        {
            object objDialog = Get(frm, "owner");
            ((ComboBox)Get(objDialog, "fileNameComboBox")).Text = strFile;
            object objView = Get(objDialog, "mwfFileView");
            while (Get(objView, "thumbCreator") == null)
                Application.DoEvents();
            object objLock = Get(Get(objView, "thumbCreator"), "lockobject");
            while (!Monitor.TryEnter(objLock, 10))
                Application.DoEvents();
            ((Button)Get(objDialog, "openSaveButton")).PerformClick();
        }

        private static object Get(object obj, string strField)
        {
            Type type = obj.GetType();
            while (type.GetField(strField, BindingFlags.NonPublic | BindingFlags.Instance) == null)
                type = type.BaseType;
            return type.GetField(strField, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(obj);
        }
    }
}
