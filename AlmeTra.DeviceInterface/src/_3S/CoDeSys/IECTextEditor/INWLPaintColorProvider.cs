/*
 * Declares an interface whose implementers supply one System.Drawing Color for GVL painting and
 * one for persistent painting, each taking no arguments.
 */
namespace _3S.CoDeSys.IECTextEditor
{
    using System.Drawing;
    using System.Windows.Forms;
    using _3S.CoDeSys.Core.Components;
    using _3S.CoDeSys.Core.Object;
    using _3S.CoDeSys.DeviceObject;
    using _3S.CoDeSys.Utilities;

    #region User Interface and IEC Code Paint
    [ReleasedInterfaceAttribute()]
    public interface INWLPaintColorProvider
    {
        Color GetGVLPaintColor();
        Color GetPersistentPaintColor();
    }
    #endregion
}
