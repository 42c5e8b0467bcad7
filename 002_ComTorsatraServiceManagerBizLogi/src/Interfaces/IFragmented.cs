/*
 * Fragment keys are servers, and GetFragment looks up a fragment by key.
 */
using System.Collections.Generic;

namespace Com.Torsatra.ServiceManager.BizLogic.Interfaces
{
    public interface IFragmented
    {
        IReadOnlyList<IServer> GetFragmentKeys();
        object GetFragment(object key);
    }
}
