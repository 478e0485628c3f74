// Stand-in for Elvora.UTI.UTIViewFactory of the maker's Elvora.UTI library (not in this repo): the
// host-supplied factory of the library's views. MainForm installs its adapter as System, which
// serves delayed jobs (InvokeDelayed/RevokeDelayed) for the program; only the members that adapter
// overrides are declared.
using System;

namespace Elvora.UTI
{
    public abstract class UTIViewFactory
    {
        /// <summary>
        /// Resources the views take from the host.
        /// </summary>
        public interface IUTIResources
        {
        }

        private static UTIViewFactory system;

        /// <summary>
        /// The factory the host installed; null until the host sets it.
        /// </summary>
        public static UTIViewFactory System
        {
            get { return system; }
            set { system = value; }
        }

        public abstract IUTIResources Resources { get; }

        /// <summary>
        /// Runs action after delay milliseconds (again every delay when isRecurring); returns the
        /// job id for RevokeDelayed.
        /// </summary>
        public abstract long InvokeDelayed(int delay, Action action, bool isRecurring, bool runsOnThreadPool);

        public abstract bool RevokeDelayed(long id);

        protected abstract IUTIView CreateDialog(UTIDialogController controller);

        protected abstract IUTIView CreateLayout(UTIAbstractLayoutController controller);

        protected abstract IUTIView CreateButton(UTIAbstractButtonController controller);

        protected abstract IUTIView CreateCustomView(UTIViewController controller);

        protected abstract IUTIView CreateEditBox(UTIAbstractEditBoxController controller);

        protected abstract IUTIView CreateTreeView(UTITreeViewController controller);

        protected abstract IUTIView CreateToolButton(UTIAbstractToolButtonController controller);

        public abstract DialogResult DisplayModal(UTIDialogController controller);

        public abstract void CloseModal(UTIDialogController controller, DialogResult result);
    }
}
