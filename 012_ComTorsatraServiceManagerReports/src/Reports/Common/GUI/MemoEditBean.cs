/*
 * Shared state between MemoEditForm and the code that loads and saves a comment: the text, whether
 * it must be loaded first, and callbacks each side sets for the other.
 */
using System;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.GUI
{
  internal class MemoEditBean
  {
    private String comment;
    private Boolean needLoading;


    public String Comment
    {
      get { return comment; }
      set { comment = value; }
    }

    public Boolean NeedLoading
    {
      get { return needLoading; }
      set { needLoading = value; }
    }

    public BoolHandler UpdateGUIAfterLoading = null;
    public BoolHandler UpdateGUIAfterSaving = null;
    public SimpleHandler Save = null;
  }
}
