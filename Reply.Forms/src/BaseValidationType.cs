/*
 * Enumerates the four base validation kinds that callers can choose between.
 */
namespace Reply.Forms
{
    public enum BaseValidationType
    {
        Required,
        Numeric,
        Phone,
        Email
    }
}
