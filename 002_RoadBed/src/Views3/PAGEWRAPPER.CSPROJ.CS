using System;
using System.Collections.Generic;

namespace Views3
{
    partial class WorkspaceFrame
    {
        public override IEnumerable<global::Forms.ManagedForm> GetStoredFrames(Predicate<global::Forms.ManagedForm> match)
        {
            foreach (global::Forms.ManagedForm frame in base.GetStoredFrames(match))
            {
                yield return frame;
            }

            if (match == null || match(this.ctlGeneralFrame))
            {
                yield return this.ctlGeneralFrame;
            }
        }
    }
}
