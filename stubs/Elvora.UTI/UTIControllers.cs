// Stand-in for the view and controller types of the maker's Elvora.UTI library (not in this repo)
// that UTIViewFactory's members name. Nothing in the program creates UTI views, so they carry no
// members.
namespace Elvora.UTI
{
    public interface IUTIView
    {
    }

    public enum DialogResult
    {
        None,
        OK,
        Cancel
    }

    public class UTIViewController
    {
    }

    public class UTIDialogController : UTIViewController
    {
    }

    public abstract class UTIAbstractLayoutController : UTIViewController
    {
    }

    public abstract class UTIAbstractButtonController : UTIViewController
    {
    }

    public abstract class UTIAbstractEditBoxController : UTIViewController
    {
    }

    public class UTITreeViewController : UTIViewController
    {
    }

    public abstract class UTIAbstractToolButtonController : UTIViewController
    {
    }
}
