using System.Windows.Forms;

namespace Optimization
{
    /// <summary>
    /// The print preview of the work order. Mono builds the preview pages inside OnPaint, so a
    /// Refresh from a PrintPage handler would print the document again while it prints; that
    /// paint is left out.
    /// </summary>
    internal class PreviewControl : PrintPreviewControl
    {
        private bool _painting;

        protected override void OnPaint(PaintEventArgs e)
        {
            if (_painting)
                return;
            _painting = true;
            try
            {
                base.OnPaint(e);
            }
            finally
            {
                _painting = false;
            }
        }
    }
}
