/*
 * Another TIntegerCell subclass with no fields, told apart from TRoundNumberCell only by its type.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TSeatNumberCell: TIntegerCell
    {
    }
}
