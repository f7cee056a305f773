/*
 * Maps the lobby's numeric gem results to names, and members without explicit values are numbered
 * by position.
 */
namespace MitaTec
{
    /// <summary>
    /// Result of a gem operation as the lobby sends it.
    /// </summary>
    public enum GemOperationResult
    {
        Success = 0,
        /// <summary>
        /// Succeed_Inlay shares 0 with Success, so Succeed_Erase is 1 and GORT_INLAYSUCCEED is 4;
        /// inserting a member shifts every later value.
        /// </summary>
        Succeed_Inlay = Success,
        Succeed_Erase,
        Succeed_Compound,
        Failure_NoneGem,
        GORT_INLAYSUCCEED,
        GORT_ERASESUCCEED,
        GORT_COMPOUNDSUCCEED,
        GORT_NOHAVEGEM,
        GORT_GEMHAVEEXIST,
        GORT_HAVESAMEGROUP,
        GORT_GROUPHAVEEXIST,
        GORT_GEMPROPERTYRANKMAX,
        GORT_GEMCOUNTNOTENOUGH,
        GORT_GEMCOMBINEERROR,
        GORT_EMPTYSLOT,
        GORT_EMPTYSLOTLENGTHNOTENOUGH,
        GORT_NONEEDCREATE,
        GORT_TEMPERZONEERROR,
        GORT_SYSTEMERROR,
    }
}
