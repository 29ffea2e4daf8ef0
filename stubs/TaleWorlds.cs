// Plain stand-in for the game's TaleWorlds assemblies, which can't run here: only what src/ and example.cs call.
using System;
using System.Collections.Generic;
using System.Linq;
using TaleWorlds.Core;
using TaleWorlds.Library;

namespace TaleWorlds.Library
{
    public class ViewModel
    {
        /// <summary>
        /// This stub has an empty body, unlike the game's ViewModel, which finds the method named
        /// by commandName and calls it with the parameters.
        /// </summary>
        public void ExecuteCommand(string commandName, object[] parameters) { }
    }

    public class InformationMessage
    {
        public InformationMessage(string information) { Information = information; }
        public string Information { get; }
    }

    public static class InformationManager
    {
        /// <summary>
        /// This stub writes to the console, whereas the game shows the text in its on-screen
        /// message log.
        /// </summary>
        public static void DisplayMessage(InformationMessage message) => Console.WriteLine(message.Information);
    }

    public static class MBMath
    {
        public static int ClampInt(int value, int minValue, int maxValue) => Math.Min(Math.Max(value, minValue), maxValue);
    }
}

namespace TaleWorlds.Core
{
    public enum CharacterAttributesEnum { Vigor, Control, Endurance, Cunning, Social, Intelligence }

    public class SkillObject { }

    public static class DefaultSkills
    {
        static readonly SkillObject[] _skills = Enumerable.Range(0, 18).Select(_ => new SkillObject()).ToArray();
        public static IEnumerable<SkillObject> GetAllSkills() => _skills;
    }
}

namespace TaleWorlds.CampaignSystem
{
    public class Hero
    {
        readonly int[] _attributes = new int[6];
        public bool IsPrisoner { get; set; }
        public HeroDeveloper HeroDeveloper { get; } = new HeroDeveloper();
        public int GetAttributeValue(CharacterAttributesEnum charAttribute) => _attributes[(int)charAttribute];
        public void SetAttributeValue(CharacterAttributesEnum charAttribute, int value) => _attributes[(int)charAttribute] = value;
    }

    public class HeroDeveloper
    {
        readonly Dictionary<SkillObject, int> _focus = new Dictionary<SkillObject, int>();
        public int UnspentAttributePoints { get; set; }
        public int UnspentFocusPoints { get; set; }
        public int GetFocus(SkillObject skill) => _focus.TryGetValue(skill, out var focus) ? focus : 0;
        public void AddFocus(SkillObject skill, int changeAmount) => _focus[skill] = GetFocus(skill) + changeAmount;
        public void ClearFocuses() => _focus.Clear();
    }
}

namespace TaleWorlds.CampaignSystem.ViewModelCollection.ClanManagement.Categories
{
    public class ClanMembersVM : ViewModel
    {
        public ClanLordItemVM CurrentSelectedMember { get; set; }
    }

    public class ClanLordItemVM : ViewModel
    {
        readonly Hero _hero;
        public ClanLordItemVM(Hero hero) { _hero = hero; }
        public Hero GetHero() => _hero;
    }
}

namespace TaleWorlds.MountAndBlade
{
    public abstract class MBSubModuleBase
    {
        protected internal virtual void OnSubModuleLoad() { }
        protected internal virtual void OnBeforeInitialModuleScreenSetAsRoot() { }

        public static void Load(string typeName)
        {
            var subModule = (MBSubModuleBase)Activator.CreateInstance(Type.GetType(typeName, true));
            subModule.OnSubModuleLoad();
            subModule.OnBeforeInitialModuleScreenSetAsRoot();
        }
    }
}
