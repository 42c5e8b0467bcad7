/*
 * Copies a transport country dictionary entry into private fields at construction. The identifier
 * is wrapped in a new BLBaseGUID, and the code, ISO code, ISO title and title strings are kept
 * exactly as given. The properties only return those fields.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Common;

public class BLCountryDictionaryEntry
{
    private BLBaseGUID cid;
    private string code;
    private string isoCode;
    private string isoTitle;
    private string title;

    public BLCountryDictionaryEntry(TCountryDictionaryEntry entry)
    {
        this.cid = new BLBaseGUID(entry.CID);
        this.code = entry.code;
        this.isoCode = entry.isoCode;
        this.isoTitle = entry.isoTitle;
        this.title = entry.title;
    }
    
    public BLBaseGUID CID => this.cid;    

    public string Code => this.code;

    public string IsoCode => this.isoCode;

    public string IsoTitle => this.isoTitle;

    public string Title => this.title;

    /// <summary>
    /// Returns a fixed label rather than any entry data, so two different entries print the same.
    /// </summary>
    public override string ToString()
    {
        return "Country entry";
    }
}
