/*
 * Adds a Bannerlord module that uses Harmony to patch ViewModel.ExecuteCommand, so two custom
 * command names give back a clan member's spent points. On load, PatchAll applies the prefix
 * below. When "DoRefleshAPoint" or "DoRefleshFPoint" arrives, the prefix takes the selected
 * member's hero and, unless the hero is a prisoner, moves attribute or focus values into the
 * unspent pools.
 */
using HarmonyLib;
using TaleWorlds.CampaignSystem;
using TaleWorlds.Library;
using TaleWorlds.MountAndBlade;
using TaleWorlds.Core;
using TaleWorlds.CampaignSystem.ViewModelCollection.ClanManagement.Categories;

namespace ReSkillPoint
{
    internal class ReSkillPoint_SubModule : MBSubModuleBase
    {
        protected override void OnSubModuleLoad()
        {
            try
            {
                base.OnSubModuleLoad();
                // PatchAll scans this assembly for HarmonyPatch attributes, which is how
                // ReSkillPoint_Patch gets applied.
                new Harmony("mod.example.reskillpoint").PatchAll();
            }
            catch (System.Exception)
            {
                // An exception from loading or patching is caught and shown as an in-game message
                // instead of propagating.
                InformationManager.DisplayMessage(new InformationMessage("载入出错"));
            }
        }

        protected override void OnBeforeInitialModuleScreenSetAsRoot()
        {
            base.OnBeforeInitialModuleScreenSetAsRoot();
            InformationManager.DisplayMessage(new InformationMessage("成功载入洗点MOD"));
        }
    }

    [HarmonyPatch(typeof(ViewModel), "ExecuteCommand")]
    public class ReSkillPoint_Patch
    {
        /// <summary>
        /// Runs before every ViewModel.ExecuteCommand and always returns true, so the original
        /// command handling still runs afterward.
        /// </summary>
        public static bool Prefix(ViewModel __instance, ref string commandName)
        {
            ClanMembersVM clanMembers = __instance as ClanMembersVM;
            if (commandName == "DoRefleshAPoint" && !clanMembers.CurrentSelectedMember.GetHero().IsPrisoner)
                ReAttHero(clanMembers.CurrentSelectedMember.GetHero());
            if (commandName == "DoRefleshFPoint" && !clanMembers.CurrentSelectedMember.GetHero().IsPrisoner)
                RefocusHero(clanMembers.CurrentSelectedMember.GetHero());
            return true;
        }

        public static void RefocusHero(Hero hero)
        {
            var focusRefund = 0;
            // Only positive focus counts, so focus 3 and 2 in two skills refunds 5.
            foreach (var item in DefaultSkills.GetAllSkills()) 
            {
                var focus = hero.HeroDeveloper.GetFocus(item);
                if (focus > 0) focusRefund += focus;
            }
            hero.HeroDeveloper.UnspentFocusPoints += MBMath.ClampInt(focusRefund, 0, 999);
            hero.HeroDeveloper.ClearFocuses();
        }

        public static void ReAttHero(Hero hero)
        {
            var attributeRefund = 0;
            // Walks the first six attribute enum values, 0 through 5.
            for (CharacterAttributesEnum i = 0; (int)i < 6; i++)
            {
                // Each value is added before being zeroed, so values 2, 3, 4, 2, 5, 3 refund 19
                // points.
                attributeRefund += hero.GetAttributeValue(i);
                hero.SetAttributeValue(i, 0);
            }
            hero.HeroDeveloper.UnspentAttributePoints += MBMath.ClampInt(attributeRefund, 0, 999);
        }
    }
}
