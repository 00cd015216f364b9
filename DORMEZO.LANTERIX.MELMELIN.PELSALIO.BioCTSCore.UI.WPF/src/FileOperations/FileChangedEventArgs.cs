/*
 * Carries the path of a changed file to FileChanged subscribers; a null path is rejected on
 * construction.
 */
using System;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTSCore.UI.WPF.FileOperations
{
    public class FileChangedEventArgs : EventArgs
    {
        public string FilePath { get;  }

        public FileChangedEventArgs(string filePath)
        {
            FilePath = filePath ?? throw new ArgumentNullException(nameof(filePath));
        }
    }
}
