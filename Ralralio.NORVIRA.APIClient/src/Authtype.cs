/*
 * Maps the authmode integer to the SynAuth or SynKyc request root.
 */
namespace Ralralio.NORVIRA.APIClient
{
    public enum Authtype
    {
        auth = 1,
        ekyc = 2,
    }
}
