/*
 * Drives the ReSkillPoint submodule outside the game. It gives a hero every attribute equal to the
 * first argument and every skill's focus equal to the second, then loads the submodule. It then
 * sends each later argument as a command to a clan view whose selected member is that hero, and
 * prints the results with the unspent points.
 */
#:project src/ReSkillPoint.csproj
#:property PublishAot=false
// Plays the game's part: dotnet run example.cs -- ATTRIBUTE FOCUS [prisoner] COMMAND...
using TaleWorlds.CampaignSystem;
using TaleWorlds.CampaignSystem.ViewModelCollection.ClanManagement.Categories;
using TaleWorlds.Core;
using TaleWorlds.MountAndBlade;

var hero = new Hero { IsPrisoner = args.Contains("prisoner") };
var attributes = Enum.GetValues<CharacterAttributesEnum>();
foreach (var attribute in attributes)
    hero.SetAttributeValue(attribute, int.Parse(args[0]));
foreach (var skill in DefaultSkills.GetAllSkills())
    hero.HeroDeveloper.AddFocus(skill, int.Parse(args[1]));
MBSubModuleBase.Load("ReSkillPoint.ReSkillPoint_SubModule, ReSkillPoint");
var clanMembers = new ClanMembersVM { CurrentSelectedMember = new ClanLordItemVM(hero) };
// The word "prisoner" only marks the hero as a prisoner and is never sent as a command.
foreach (var command in args.Skip(2).Where(arg => arg != "prisoner"))
    clanMembers.ExecuteCommand(command, null);
Console.WriteLine($"Attributes {string.Join(",", attributes.Select(hero.GetAttributeValue))}, unspent {hero.HeroDeveloper.UnspentAttributePoints}");
Console.WriteLine($"Focus {string.Join(",", DefaultSkills.GetAllSkills().Select(hero.HeroDeveloper.GetFocus))}, unspent {hero.HeroDeveloper.UnspentFocusPoints}");
