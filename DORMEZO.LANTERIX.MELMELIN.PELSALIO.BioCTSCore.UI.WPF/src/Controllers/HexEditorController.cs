using System.IO;
using System.Windows.Media;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTSCore.UI.WPF.Helpers;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTSCore.UI.WPF.Viewer.Services;
using WpfHexaEditor;
using WpfHexaEditor.Core;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTSCore.UI.WPF.Controllers
{
    /// <summary>
    /// Loads the bytes of a selected field, or of a whole container (representation, extended data), into the
    /// hex editor; a container's fields are laid end to end and shaded in turn so each field's bytes stand out.
    /// </summary>
    public static class HexEditorController
    {
        private static readonly SolidColorBrush[] FieldBrushes = { Brushes.LightYellow, Brushes.LightBlue };

        public static void LoadBinaryData(HexEditor hexEditor, byte[] data)
        {
            hexEditor.CustomBackgroundBlockItems.Clear();
            hexEditor.Stream = new MemoryStream(data ?? Array.Empty<byte>());
            hexEditor.RefreshView(false, true);
        }

        public static void LoadBinaryDataWithHighlighting<TNode>(HexEditor hexEditor, object container, IDataSourceStrategy<TNode> dataSourceStrategy)
            where TNode : class
        {
            var data = new List<byte>();
            var blocks = new List<CustomBackgroundBlock>();
            foreach (var field in ReflectionHelpers.GetFields(container))
            {
                var bytes = field.Data ?? Array.Empty<byte>();
                if (bytes.Length > 0)
                {
                    blocks.Add(new CustomBackgroundBlock(data.Count, bytes.Length, FieldBrushes[blocks.Count % FieldBrushes.Length]));
                }
                data.AddRange(bytes);
            }

            LoadBinaryData(hexEditor, data.ToArray());
            hexEditor.CustomBackgroundBlockItems.AddRange(blocks);
            hexEditor.RefreshView(false, true);
        }
    }
}
