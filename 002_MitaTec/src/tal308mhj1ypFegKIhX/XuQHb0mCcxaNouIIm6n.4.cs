using MitaTec;
using tal308mhj1ypFegKIhX;
using System;
using System.Collections.Generic;

namespace tal308mhj1ypFegKIhX
{
    sealed partial class XuQHb0mCcxaNouIIm6n
    {
        /// <summary>
        /// Registers every logic-thread event this class reacts to, then hands off to DPBiZOwSL6 at
        /// the end. Each Subscribe call takes an event key, a group key and a handler. Both keys
        /// come from BycMlY98Yu3 by numeric index, so changing an index selects a different key,
        /// not a different value of the same key.
        /// </summary>
        void XYxioU5hGQ()
        {
            // The proxy subscription is made before any named event, so proxied data has a handler
            // from the very first registration on.
            MitaTec.GfxForLogicThread.EventForLogic.ProxySubscribe(new MyAction<ProxyPublishData>(PublishSocialMessage));
            // The generic arguments of Subscribe must match the MyAction type and the handler's
            // parameters exactly. Here five strings in the same order. Changing one without the
            // others breaks the build.
            MitaTec.GfxForLogicThread.EventForLogic.Subscribe<string, string, string, string, string>(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(6684), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(6716), new MyAction<string, string, string, string, string>(SetLoginInfo));
            MitaTec.GfxForLogicThread.EventForLogic.Subscribe<string, int>(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(6732), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(1870), new MyAction<string, int>(SetGameServer));
            // Parameterless events use the non-generic Subscribe overload with a plain MyAction.
            MitaTec.GfxForLogicThread.EventForLogic.Subscribe(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(6768), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(1870), new MyAction(SWxiXvshUc));
            MitaTec.GfxForLogicThread.EventForLogic.Subscribe<string>(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(6802), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(1870), new MyAction<string>(teriPeeStD));
            MitaTec.GfxForLogicThread.EventForLogic.Subscribe(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(6838), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(1870), new MyAction(UE6ifUBrPU));
            MitaTec.GfxForLogicThread.EventForLogic.Subscribe<string>(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(6868), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(1870), new MyAction<string>(MJeiH1icBF));
            MitaTec.GfxForLogicThread.EventForLogic.Subscribe(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(6910), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(1870), new MyAction(kVpiSy8WN4));
            MitaTec.GfxForLogicThread.EventForLogic.Subscribe<int, string>(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(6950), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(1870), new MyAction<int, string>(FlfiBccuoc));
            MitaTec.GfxForLogicThread.EventForLogic.Subscribe<int>(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(6982), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(1870), new MyAction<int>(v83ix7Nw2w));
            MitaTec.GfxForLogicThread.EventForLogic.Subscribe<int>(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(7012), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(1870), new MyAction<int>(HuKitJBCCP));
            MitaTec.GfxForLogicThread.EventForLogic.Subscribe<MitaTec.MatchSceneEnum>(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(2324), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(1870), new MyAction<MitaTec.MatchSceneEnum>(Rnfi0wLhmw));
            MitaTec.GfxForLogicThread.EventForLogic.Subscribe<int>(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(7046), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(1870), new MyAction<int>(Mcpiuh2cUq));
            MitaTec.GfxForLogicThread.EventForLogic.Subscribe<int, int>(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(7078), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(1870), new MyAction<int, int>(B7EiQgeEu7));
            MitaTec.GfxForLogicThread.EventForLogic.Subscribe<ulong[]>(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(7110), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(1870), new MyAction<ulong[]>(guwiFLvEUb));
            MitaTec.GfxForLogicThread.EventForLogic.Subscribe<ulong, int>(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(1982), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(1870), new MyAction<ulong, int>(YYJib6dfRK));
            MitaTec.GfxForLogicThread.EventForLogic.Subscribe<int>(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(1938), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(1870), new MyAction<int>(p9ei2yhFkd));
            MitaTec.GfxForLogicThread.EventForLogic.Subscribe<int, int, MitaTec.SlotPosition>(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(2058), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(1870), new MyAction<int, int, MitaTec.SlotPosition>(LfViYe8Q7L));
            MitaTec.GfxForLogicThread.EventForLogic.Subscribe<int, MitaTec.SlotPosition>(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(2022), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(1870), new MyAction<int, MitaTec.SlotPosition>(kixi6Q9shr));
            MitaTec.GfxForLogicThread.EventForLogic.Subscribe<int, int, bool>(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(2090), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(1870), new MyAction<int, int, bool>(eMZijH1s7o));
            MitaTec.GfxForLogicThread.EventForLogic.Subscribe<int, int>(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(2126), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(1870), new MyAction<int, int>(H91iJL7Dv6));
            MitaTec.GfxForLogicThread.EventForLogic.Subscribe<int, int, MitaTec.SlotPosition, MitaTec.SlotPosition>(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(2160), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(1870), new MyAction<int, int, MitaTec.SlotPosition, MitaTec.SlotPosition>(IgGi9tak8X));
            // This group of registrations uses group key 2520 instead of the 1870 used by most
            // lines. Keep the group index when reordering or copying lines.
            MitaTec.GfxForLogicThread.EventForLogic.Subscribe(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(7144), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(2520), new MyAction(rYji557M7u));
            MitaTec.GfxForLogicThread.EventForLogic.Subscribe(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(7180), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(2520), new MyAction(gx7iLaaRbi));
            MitaTec.GfxForLogicThread.EventForLogic.Subscribe<int, int, bool>(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(2220), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(1870), new MyAction<int, int, bool>(QK4iqCBLii));
            MitaTec.GfxForLogicThread.EventForLogic.Subscribe<int>(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(7218), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(1870), new MyAction<int>(SG7iUmnLPL));
            MitaTec.GfxForLogicThread.EventForLogic.Subscribe(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(7248), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(2520), new MyAction(cugin4jsdH));
            MitaTec.GfxForLogicThread.EventForLogic.Subscribe<int>(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(2190), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(1870), new MyAction<int>(t8xrsUG0ob));
            MitaTec.GfxForLogicThread.EventForLogic.Subscribe(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(7302), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(1870), new MyAction(kCsryYYaMG));
            MitaTec.GfxForLogicThread.EventForLogic.Subscribe<int>(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(7334), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(1870), new MyAction<int>(CqCrTUiiV3));
            MitaTec.GfxForLogicThread.EventForLogic.Subscribe(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(7366), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(1870), new MyAction(j7wrvQWoBD));
            MitaTec.GfxForLogicThread.EventForLogic.Subscribe(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(7406), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(2520), new MyAction(oBdr38gDte));
            MitaTec.GfxForLogicThread.EventForLogic.Subscribe(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(7458), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(1870), new MyAction(lOPrDhgQ1x));
            MitaTec.GfxForLogicThread.EventForLogic.Subscribe(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(7496), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(1870), new MyAction(HETrOAEt11));
            MitaTec.GfxForLogicThread.EventForLogic.Subscribe<int, int, bool>(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(7536), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(1870), new MyAction<int, int, bool>(X8orpZ3wqC));
            MitaTec.GfxForLogicThread.EventForLogic.Subscribe(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(2254), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(1870), new MyAction(MK1rHU5uKN));
            MitaTec.GfxForLogicThread.EventForLogic.Subscribe<ulong>(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(7574), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(1870), new MyAction<ulong>(YSjrwcF9wZ));
            MitaTec.GfxForLogicThread.EventForLogic.Subscribe<ulong>(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(2290), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(1870), new MyAction<ulong>(tZ3rtVrVX0));
            MitaTec.GfxForLogicThread.EventForLogic.Subscribe<int, int, int, int, bool, bool>(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(7602), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(1870), new MyAction<int, int, int, int, bool, bool>(wwXrC1EXrt));
            MitaTec.GfxForLogicThread.EventForLogic.Subscribe(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(7644), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(1870), new MyAction(NlvabtWP2k));
            MitaTec.GfxForLogicThread.EventForLogic.Subscribe<int, int>(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(7674), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(1870), new MyAction<int, int>(er3iwsyM0h));
            // Nine ints are passed positionally, so the handler depends on the argument order the
            // publisher uses. Add no parameter here unless the publisher adds it too.
            MitaTec.GfxForLogicThread.EventForLogic.Subscribe<int, int, int, int, int, int, int, int, int>(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(7720), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(1870), new MyAction<int, int, int, int, int, int, int, int, int>(Flwroo4W0B));
            MitaTec.GfxForLogicThread.EventForLogic.Subscribe<int>(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(7764), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(1870), new MyAction<int>(W3TrZ1oQop));
            MitaTec.GfxForLogicThread.EventForLogic.Subscribe<int, int>(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(7806), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(1870), new MyAction<int, int>(QKmr8jmxbP));
            MitaTec.GfxForLogicThread.EventForLogic.Subscribe(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(7848), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(1870), new MyAction(pfurVlc39W));
            MitaTec.GfxForLogicThread.EventForLogic.Subscribe(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(7900), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(1870), new MyAction(HYsr7UJaRl));
            MitaTec.GfxForLogicThread.EventForLogic.Subscribe(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(7946), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(1870), new MyAction(B3Lrl9iMfo));
            MitaTec.GfxForLogicThread.EventForLogic.Subscribe(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(7988), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(1870), new MyAction(LOErdeMF0v));
            MitaTec.GfxForLogicThread.EventForLogic.Subscribe<int>(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(8020), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(1870), new MyAction<int>(acjrIgsYLI));
            MitaTec.GfxForLogicThread.EventForLogic.Subscribe<int>(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(8072), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(1870), new MyAction<int>(nSmrMeGg6y));
            MitaTec.GfxForLogicThread.EventForLogic.Subscribe<int>(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(8110), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(1870), new MyAction<int>(SqBrR2xfkE));
            MitaTec.GfxForLogicThread.EventForLogic.Subscribe<int, bool>(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(8148), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(1870), new MyAction<int, bool>(lYRribVkse));
            MitaTec.GfxForLogicThread.EventForLogic.Subscribe<int, int, int, int, int>(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(8192), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(1870), new MyAction<int, int, int, int, int>(FinishSecretArea));
            MitaTec.GfxForLogicThread.EventForLogic.Subscribe<int, bool, bool>(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(8230), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(1870), new MyAction<int, bool, bool>(RequestSecretAreaTrial));
            // This event is registered under group key 8310, used by no other line.
            MitaTec.GfxForLogicThread.EventForLogic.Subscribe(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(8272), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(8310), new MyAction(P8JrmTBbK0));
            MitaTec.GfxForLogicThread.EventForLogic.Subscribe<int, int>(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(8324), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(1870), new MyAction<int, int>(gahrGMHl2S));
            MitaTec.GfxForLogicThread.EventForLogic.Subscribe(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(8370), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(1870), new MyAction(XpMrhSZXIi));
            MitaTec.GfxForLogicThread.EventForLogic.Subscribe<bool>(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(8418), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(1870), new MyAction<bool>(PJjr1GGIfu));
            MitaTec.GfxForLogicThread.EventForLogic.Subscribe<MitaTec.XSoulPart, int, int>(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(8450), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(1870), new MyAction<MitaTec.XSoulPart, int, int>(RequestXSoulAddExperience));
            MitaTec.GfxForLogicThread.EventForLogic.Subscribe<MitaTec.XSoulPart, int>(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(8498), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(1870), new MyAction<MitaTec.XSoulPart, int>(RequestXSoulChangeModel));
            MitaTec.GfxForLogicThread.EventForLogic.Subscribe<int, int>(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(8542), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(1870), new MyAction<int, int>(qK2rfQXaD0));
            MitaTec.GfxForLogicThread.EventForLogic.Subscribe<string>(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(8588), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(1870), new MyAction<string>(IV4rSfli5w));
            MitaTec.GfxForLogicThread.EventForLogic.Subscribe<string>(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(8636), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(1870), new MyAction<string>(WbYrB81ClG));
            // This event is registered under group key 8742, used by no other line.
            MitaTec.GfxForLogicThread.EventForLogic.Subscribe<int>(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(8688), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(8742), new MyAction<int>(UWXrxTnDfJ));
            MitaTec.GfxForLogicThread.EventForLogic.Subscribe(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(8762), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(1870), new MyAction(U3imRfEk6B));
            MitaTec.GfxForLogicThread.EventForLogic.Subscribe<int, int>(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(1830), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(1870), new MyAction<int, int>(BN9mi2LCwU));
            MitaTec.GfxForLogicThread.EventForLogic.Subscribe<int, int>(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(1884), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(1870), new MyAction<int, int>(sqdmmtUIwT));
            // From here on several events share group key 3052, and two of their keys are
            // registered again further down under group 10104.
            MitaTec.GfxForLogicThread.EventForLogic.Subscribe(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(8798), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(3052), new MyAction(KWyrWoTuXY));
            MitaTec.GfxForLogicThread.EventForLogic.Subscribe(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(8834), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(3052), new MyAction(qQvrgTKcIO));
            MitaTec.GfxForLogicThread.EventForLogic.Subscribe<ulong>(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(8872), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(3052), new MyAction<ulong>(gZwrk4n5rG));
            MitaTec.GfxForLogicThread.EventForLogic.Subscribe<bool>(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(8906), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(3052), new MyAction<bool>(KgLrKjBMG0));
            MitaTec.GfxForLogicThread.EventForLogic.Subscribe(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(8938), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(3052), new MyAction(aYOrQ7dBiy));
            MitaTec.GfxForLogicThread.EventForLogic.Subscribe<int[]>(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(8972), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(3052), new MyAction<int[]>(RequestChangePartnersInfo));
            MitaTec.GfxForLogicThread.EventForLogic.Subscribe(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(9006), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(3052), new MyAction(qlZrFgCEZD));
            MitaTec.GfxForLogicThread.EventForLogic.Subscribe<int>(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(9036), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(1870), new MyAction<int>(aqCr4BA3f0));
            MitaTec.GfxForLogicThread.EventForLogic.Subscribe(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(9068), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(3052), new MyAction(oCRrYc7LMf));
            // Group keys 9136 and 9184 each appear on one line only.
            MitaTec.GfxForLogicThread.EventForLogic.Subscribe(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(9102), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(9136), new MyAction(P6sr6HhprN));
            MitaTec.GfxForLogicThread.EventForLogic.Subscribe(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(9146), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(9184), new MyAction(hXbrj7MLpX));
            MitaTec.GfxForLogicThread.EventForLogic.Subscribe<int>(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(9196), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(1870), new MyAction<int>(xiomrMMkvL));
            MitaTec.GfxForLogicThread.EventForLogic.Subscribe<string, string>(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(9242), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(1870), new MyAction<string, string>(p3LmasBPsh));
            MitaTec.GfxForLogicThread.EventForLogic.Subscribe<string>(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(9272), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(1870), new MyAction<string>(itrmQpUwB9));
            MitaTec.GfxForLogicThread.EventForLogic.Subscribe<ulong>(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(9330), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(1870), new MyAction<ulong>(wa5mNZ6YIy));
            MitaTec.GfxForLogicThread.EventForLogic.Subscribe<string>(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(9380), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(1870), new MyAction<string>(VlJm4H86cV));
            MitaTec.GfxForLogicThread.EventForLogic.Subscribe<string>(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(9416), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(1870), new MyAction<string>(Or4mbk713r));
            MitaTec.GfxForLogicThread.EventForLogic.Subscribe(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(9450), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(1870), new MyAction(tNTm69A1ph));
            MitaTec.GfxForLogicThread.EventForLogic.Subscribe<int, int>(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(9494), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(1870), new MyAction<int, int>(FgYcIdP7c9));
            MitaTec.GfxForLogicThread.EventForLogic.Subscribe<int, bool>(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(9538), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(1870), new MyAction<int, bool>(i8dcRW8RTE));
            MitaTec.GfxForLogicThread.EventForLogic.Subscribe(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(9588), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(1870), new MyAction(t2QcruBBYe));
            MitaTec.GfxForLogicThread.EventForLogic.Subscribe<ulong>(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(9638), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(1870), new MyAction<ulong>(c4rmjE5gTO));
            MitaTec.GfxForLogicThread.EventForLogic.Subscribe<MitaTec.EquipSlot>(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(9666), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(1870), new MyAction<MitaTec.EquipSlot>(KUSmJhvyEw));
            // The List<ulong> payload is a reference type, so the handler receives whatever list
            // the publisher passes. Group key 9744 is used only here.
            MitaTec.GfxForLogicThread.EventForLogic.Subscribe<MitaTec.EquipSlot, List<ulong>>(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(9698), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(9744), new MyAction<MitaTec.EquipSlot, List<ulong>>(f8Ym5LeOkN));
            // Group key 1822 is used only here.
            MitaTec.GfxForLogicThread.EventForLogic.Subscribe<int>(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(1800), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(1822), new MyAction<int>(g5JmnJ8kag));
            // Group key 9800 is used only here.
            MitaTec.GfxForLogicThread.EventForLogic.Subscribe<int>(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(9760), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(9800), new MyAction<int>(wX2mLhGXM8));
            MitaTec.GfxForLogicThread.EventForLogic.Subscribe(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(9810), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(1870), new MyAction(DqtmqNfVr6));
            MitaTec.GfxForLogicThread.EventForLogic.Subscribe<bool>(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(9862), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(3052), new MyAction<bool>(DramUmB0ua));
            MitaTec.GfxForLogicThread.EventForLogic.Subscribe<int, int>(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(9910), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(1870), new MyAction<int, int>(dYdcvrVs4n));
            MitaTec.GfxForLogicThread.EventForLogic.Subscribe<int>(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(9942), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(1870), new MyAction<int>(nUacOZIhdS));
            MitaTec.GfxForLogicThread.EventForLogic.Subscribe<int>(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(9978), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(1870), new MyAction<int>(vuLcpa6SU6));
            // The handler takes two lists in parallel. Their pairing is the publisher's concern,
            // not checked here.
            MitaTec.GfxForLogicThread.EventForLogic.Subscribe<List<ulong>, List<int>>(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(10018), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(1870), new MyAction<List<ulong>, List<int>>(RrFrbF3A78));
            MitaTec.GfxForLogicThread.EventForLogic.Subscribe<int>(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(10060), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(1870), new MyAction<int>(MNAr2UUDYn));
            // The key at index 8834 is also subscribed above with group key 3052; this second
            // subscription uses group key 10104 and takes a bool, so the two registrations differ
            // by group and payload. Keep the group key when editing either line, or the same event
            // could be routed to the wrong handler.
            MitaTec.GfxForLogicThread.EventForLogic.Subscribe<bool>(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(8834), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(10104), new MyAction<bool>(vDYrJ2KX9I));
            // The key at index 8872 is registered twice, here under group 10104 and above under
            // group 3052, each time with a ulong payload. Removing either line stops only that
            // group's handler from firing.
            MitaTec.GfxForLogicThread.EventForLogic.Subscribe<ulong>(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(8872), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(10104), new MyAction<ulong>(c8or5LrYit));
            MitaTec.GfxForLogicThread.EventForLogic.Subscribe<int>(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(10134), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(1870), new MyAction<int>(E5WrqxrdIj));
            MitaTec.GfxForLogicThread.EventForLogic.Subscribe<int>(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(10184), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(1870), new MyAction<int>(iuarU6Gs8k));
            MitaTec.GfxForLogicThread.EventForLogic.Subscribe(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(10230), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(1870), new MyAction(oZQreCbQ5q));
            MitaTec.GfxForLogicThread.EventForLogic.Subscribe(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(10290), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(1870), new MyAction(A21rzZeEnc));
            // The key at index 9068 is registered twice: here under group 10104 and above under
            // group 3052, both without parameters. These are separate registrations with separate
            // handlers.
            MitaTec.GfxForLogicThread.EventForLogic.Subscribe(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(9068), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(10104), new MyAction(HFirnjHAVI));
            // Group keys 10398 and 10440 each appear on one line only.
            MitaTec.GfxForLogicThread.EventForLogic.Subscribe(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(10338), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(10398), new MyAction(FbbivVTpV2));
            MitaTec.GfxForLogicThread.EventForLogic.Subscribe(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(10416), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(10440), new MyAction(x1QrLE91US));
            // The key at index 10470 and the parameterless key at index 10542 share group key
            // 10526.
            MitaTec.GfxForLogicThread.EventForLogic.Subscribe<List<int>>(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(10470), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(10526), new MyAction<List<int>>(n81i7TGJ6W));
            MitaTec.GfxForLogicThread.EventForLogic.Subscribe(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(10542), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(10526), new MyAction(LkGr9mVjXK));
            MitaTec.GfxForLogicThread.EventForLogic.Subscribe(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(10612), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(1870), new MyAction(XJPiTTcwws));
            // Group key 10666 is used only here.
            MitaTec.GfxForLogicThread.EventForLogic.Subscribe<ulong, int>(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(10644), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(10666), new MyAction<ulong, int>(AmVi4pguTv));
            MitaTec.GfxForLogicThread.EventForLogic.Subscribe<int, bool>(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(10684), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(1870), new MyAction<int, bool>(VOMc3PSrfX));
            MitaTec.GfxForLogicThread.EventForLogic.Subscribe<float>(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(10728), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(1870), new MyAction<float>(i5YcD0tJ3c));
            MitaTec.GfxForLogicThread.EventForLogic.Subscribe<int>(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(10768), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(1870), new MyAction<int>(wvEcWprDQd));
            MitaTec.GfxForLogicThread.EventForLogic.Subscribe<int, int>(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(10810), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(1870), new MyAction<int, int>(onEckuHQIZ));
            MitaTec.GfxForLogicThread.EventForLogic.Subscribe<string>(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(10856), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(1870), new MyAction<string>(yXbcAp7BPX));
            MitaTec.GfxForLogicThread.EventForLogic.Subscribe<int>(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(10894), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(1870), new MyAction<int>(gyNcuBUGAy));
            MitaTec.GfxForLogicThread.EventForLogic.Subscribe<int, int>(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(10946), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(1870), new MyAction<int, int>(ew1c6lXict));
            MitaTec.GfxForLogicThread.EventForLogic.Subscribe<int, int>(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(10978), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(1870), new MyAction<int, int>(NPucjq1Psa));
            MitaTec.GfxForLogicThread.EventForLogic.Subscribe<string>(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(11010), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(1870), new MyAction<string>(LF8c2e7SCZ));
            MitaTec.GfxForLogicThread.EventForLogic.Subscribe<int, int>(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(11050), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(1870), new MyAction<int, int>(zgTc5TyH2Q));
            MitaTec.GfxForLogicThread.EventForLogic.Subscribe<ulong>(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(11094), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(1870), new MyAction<ulong>(GoircSpxx8));
            MitaTec.GfxForLogicThread.EventForLogic.Subscribe(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(11126), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(1870), new MyAction(YwXrE92rpD));
            MitaTec.GfxForLogicThread.EventForLogic.Subscribe<MitaTec.EquipSlot, ulong>(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(11168), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(1870), new MyAction<MitaTec.EquipSlot, ulong>(RequestChangeTalentCard));
            MitaTec.GfxForLogicThread.EventForLogic.Subscribe<ulong>(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(11202), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(1870), new MyAction<ulong>(vxScJqDMWY));
            MitaTec.GfxForLogicThread.EventForLogic.Subscribe<int, ulong>(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(11228), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(1870), new MyAction<int, ulong>(RequestInlayMagic));
            MitaTec.GfxForLogicThread.EventForLogic.Subscribe<ulong, ulong>(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(11260), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(1870), new MyAction<ulong, ulong>(srJceGZMXD));
            MitaTec.GfxForLogicThread.EventForLogic.Subscribe(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(11298), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(1870), new MyAction(ImaEsJtm9Q));
            MitaTec.GfxForLogicThread.EventForLogic.Subscribe(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(11346), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(1870), new MyAction(zDDEyXYVuJ));
            MitaTec.GfxForLogicThread.EventForLogic.Subscribe<List<ulong>, int>(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(11394), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(1870), new MyAction<List<ulong>, int>(tVMEdpL1R8));
            MitaTec.GfxForLogicThread.EventForLogic.Subscribe<int>(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(11428), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(1870), new MyAction<int>(SRLERQjR8M));
            MitaTec.GfxForLogicThread.EventForLogic.Subscribe(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(11462), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(1870), new MyAction(D2SErdaSSU));
            // The last two registrations return to group key 3052.
            MitaTec.GfxForLogicThread.EventForLogic.Subscribe(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(11504), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(3052), new MyAction(ojyEmGPfCL));
            MitaTec.GfxForLogicThread.EventForLogic.Subscribe(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(11568), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(3052), new MyAction(LM2EcrOCTn));
            // Runs only after every Subscribe above has been made, so anything it starts can
            // already raise these events and be heard. Moving it earlier would lose events
            // published during the registrations.
            RegisterMessageHandlers();
        }
    }
}
