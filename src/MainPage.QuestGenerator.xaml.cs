/*
 * Picks one of 265 fixed adventure-quest texts at random and shows it on the page each time the
 * button is clicked. Button_Click asks GetRandomInt for a number from 1 to 265, drawn from the
 * Random held in the rnd field. A switch then maps that number to one string, which replaces
 * QBox's Text. Apart from the Random's own sequence, nothing is kept between clicks, so each click
 * is independent of the last and may show the same quest again.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using Microsoft.Phone.Controls;

namespace WindowsPhoneApplication1
{
    public partial class MainPage : PhoneApplicationPage
    {
        /// <summary>
        /// The one source of randomness for the page. GetRandomInt draws from it on every click, so
        /// successive clicks advance a single sequence rather than each starting a new generator.
        /// Because the field is private, code outside MainPage reaches it only through
        /// GetRandomInt.
        /// </summary>
        private Random rnd;

        /// <summary>
        /// Supplies the number that Button_Click's switch matches against. The range it returns and
        /// the case labels have to agree: every value it can return needs a label, and a label
        /// outside its range can never be chosen. It is protected but not virtual, so a derived
        /// page can call it, but it cannot change which method the switch below calls.
        /// </summary>
        protected int GetRandomInt()
        {
            // Random.Next includes the lower bound and excludes the upper one, so this yields 1
            // through 265. That is exactly 265 values, each with chance 1/265 (about 0.38%). Draws
            // are independent, so a click repeats the previous quest with that same 1/265 chance.
            // A new case 266 would also need the upper bound raised to 267, or it would never be
            // drawn. Raising the bound without adding a label sends the extra values to default.
            return rnd.Next(1,266);
        }

        /// <summary>
        /// Handles a button click. It draws one number, selects the matching text and writes it to
        /// QBox, overwriting whatever was shown before. Neither sender nor e is read, so the result
        /// does not depend on which control raised the click. GetRandomInt is called once, as the
        /// switch expression, so exactly one section runs per click.
        /// </summary>
        private void Button_Click(object sender, RoutedEventArgs e)
        {
            //'makes up' for current lack of quest generator by creating a random quest every time the button is clicked

            switch(GetRandomInt())
            {
                // The case labels run from 1 to 265 with no gaps or duplicates, matching the range
                // GetRandomInt returns. A duplicate label would stop the switch from compiling,
                // and a gap would show the default text for that draw.
                case 1 : 
                    // Assigning Text replaces the whole content, and the earlier quest is not
                    // stored anywhere. The click event arrives on the UI thread, so the control's
                    // property can be set directly here. this.QBox in these first sections and
                    // plain QBox in later ones name the same member.
                    this.QBox.Text = "Your party is sent to kill the corrupt duke, Lord Ironbeard. Lord Ironbeard is suspected of arranging the kidnapping and sale of young women from the city under his influence and having them sold to barbarians and wandering slave traders";
                    // C# does not allow a non-empty case section to fall through into the next
                    // one, so each section ends in break. Removing one causes a compile error; it
                    // does not merge two quests.
                    break;

                // Labels are matched by value, not by their position in the switch, so reordering
                // sections does not change which text a draw selects. A draw of 2 reaches this
                // section wherever it sits.
                case 2 : 
                    this.QBox.Text = "The party is captured by bandits shorty after leaving town. They fall prey to a pit trap and when they regain consciousness they must escape their captor before they are killed...or worse";
                    break;
               
                case 3 :
                    this.QBox.Text = "The group are drugged and put on boat in middle of Ocean, they must make their way back to mainland and find out who did this to them and why...";
                    break;

                // Cases 1 to 10 together cover 10 of the 265 possible values, so about one click
                // in 26.5 (10/265 ≈ 3.8%) shows one of these first ten texts.
                case 4 : 
                    this.QBox.Text = "A simple collection mission, a small crate of iron bars, goes horribly wrong when the only bridge to mainland is destroyed by violent waves leaving the party trapped on an island with monsters and little food or water";
                    break;

                case 5 : 
                    this.QBox.Text = "Dungeon Brawl: in the heart of a bustling city when the sun falls a new sport rears it's head. the group enter as contestants for gold and glory";
                    break;

                case 6 :
                    this.QBox.Text = "The party is asked to traverse a terrible magical maze in search of a powerful scroll for an elderly wizrd, little do they know he is sending them to a trap for the amusement of rich nobles watching the group fight to survive";
                    break;

                case 7 :
                    this.QBox.Text = "One or more members of the group are appointed as leader of an army, they must lead the troops in an epic battle that will change the face of the game world";
                    break;

                case 8 : 
                    this.QBox.Text = "the group are drafted into being soldiers of an army, they must either fight or find some way to end the conflict which will completely change the diplomatic landscape of teh world";
                    break;

                case 9 : 
                    this.QBox.Text = "the group are hired as mercenaries to hunt down and defeat a wizard who even now is working on a plan to turn himself into a lich and deal revenge upon the city that cast him out for his madness";
                    break;

                case 10 : 
                    this.QBox.Text = "the group must act as spys for an army, gathering important details on enemy troop numbers and battle strategies";
                    break;
                // From here on the sections write QBox without this., which resolves to the same
                // control. The numbering carries on from 10 with no gap, so every drawn value
                // still has a label.
                case 11:
                    QBox.Text = "the group are offered to be part of an exploration team exploring ancient Profectus ruins";
                    break;
                case 12:
                    QBox.Text = "Plain old surviving (who knows? bandits, highwaymen, monsters, women, etc.)";
                    break;
                case 13:
                    QBox.Text = "A portal from one plane has been opened, and elemental monsters are invading a peaceful land - the group must put a stop to it";
                    break;
                case 14:
                    QBox.Text = "Priest is kidnapped by opposing clerics, the group must investigate, but all not be as it first appeared and loyalties may change as teh quest continues";
                    break;
                case 15:
                    QBox.Text = "A cult becomes angry with rival gang and attacks them, the bloodshed is great and civillian casualties are in the 10s, the group must intervene before an all out war begins";
                    break;
                case 16:
                    QBox.Text = "Mysterious mound threatens military base, the group must investigate and check if the cause warrents a military response";
                    break;
                case 17:
                    QBox.Text = "Rival country threatens war, peace must be obtained - only our heroes are able to bring peace between the near warring nations, but if they fail war will be inevitable";
                    break;
                case 18:
                    QBox.Text = "Wizard hires you to retrieve magical artifacts from ruins of ancient city";
                    break;
                case 19:
                    QBox.Text = "Locals hear chants in nearby ruins, is it ghosts, zombies, a lich, or something worse?";
                    break;
                case 20:
                    QBox.Text = "Undead threaten cities across the nation - a great and powerful lich has risen from his slumber and now decides to take what he believes to vbe rightfully his...";
                    break;
                case 21:
                    QBox.Text = "Queer lightning storm wipes out an entire city- the king orders you to investigate";
                    break;
                case 22:
                    QBox.Text = "Encrypted stone tablet is discovered during an archaeological expedition";
                    break;
                case 23:
                    // Quoted words inside the texts, like 'taken out' here, use single quotes,
                    // which need no escaping in a regular C# string. An ASCII double quote would
                    // end the literal and stop the file compiling, so one would have to be written
                    // as \".
                    QBox.Text = "Several major politicians have been assassinated, it is rumoured that the leader of the local populace is next to be 'taken out'";
                    break;
                case 24:
                    QBox.Text = "Large gang/terrorist organization wages war against a local city";
                    break;
                case 25:
                    QBox.Text = "Barbaric humanoid tribes threaten supply post which boast majority of country's natural resources";
                    break;
                case 26:
                    QBox.Text = "Players come across a gladiator stadium and are offered money to battle.";
                    break;
                case 27:
                    QBox.Text = "Dragon blood is needed to cure a plague, and your group is sent to collect some";
                    break;
                case 28:
                    QBox.Text = "A powerful bard hires your party to retrieve a fabled magical instrument from a dead wizard's coffin";
                    break;
                case 29:
                    QBox.Text = "A huge drought arises, and you must travel to the Water Plane and battle elementals in order to direct a flow into the drying world";
                    break;
                case 30:
                    // The forward slashes are ordinary characters. In a regular literal only a
                    // backslash starts an escape sequence, and none of these texts contains one,
                    // so each string is shown exactly as written.
                    QBox.Text = "Breaking into a dungeon/room/fortress etc to rescue or capture a person or artifact";
                    break;
                case 31:
                    QBox.Text = "The PCs must solve a mystery after several unrelated victims are found murdered in the same way accross the city, the guards have no leads other than that whoever killed them did it with a spoon";
                    break;
                case 32:
                    // The double space before the dash is kept in the displayed text; a string
                    // literal preserves every space as typed.
                    QBox.Text = "Characters must escort a dignitary from one large city to another at least 3 days travel away  -the gold is good but the danger is high";
                    break;
                case 33:
                    QBox.Text = "A nation's enemies have a secret base that must be found, a nefarious headquarters of doom...";
                    break;
                case 34:
                    QBox.Text = "PCs are teleported to an odd place and must find where they are and how to escape";
                    break;
                case 35:
                    QBox.Text = "Characters are imprisoned and must escape, the abbandonned prison where they are trapped has been taken over by local barbarians";
                    break;
                case 36:
                    QBox.Text = "Ship PCs are riding in is hijacked by sea bandits, the group lose a valuable item in the struggle and must hunt down their leader to retrieve it";
                    break;
                case 37:
                    QBox.Text = "Safari: PCs must hunt down a creature of mythical power to stop an imenant magical disaster";
                    break;
                case 38:
                    QBox.Text = "Mysteriously, an entire city has lost its inhabitants overnight";
                    break;
                case 39:
                    QBox.Text = "PCs must be counterspies and seek enemy agents";
                    break;
                case 40:
                    QBox.Text = "Players compete in a sport/competition/game";
                    break;
                case 41:
                    QBox.Text = "PCs must chase escaping bandits through the countryside";
                    break;
                case 42:
                    QBox.Text = "A discovery of a portal to another plane leads to an exploration party";
                    break;
                case 43:
                    QBox.Text = "A group of Doppelgangers have assassinated the town council, and have assumed their identities.";
                    break;
                case 44:
                    QBox.Text = "A beholder is constructing a garden of statues using townsfolk.";
                    break;
                case 45:
                    QBox.Text = "A Lich is raising a massive undead army.";
                    break;
                case 46:
                    QBox.Text = "A group of Yuan-Ti have been sacrificing to Merrshaulk.";
                    break;
                case 47:
                    QBox.Text = "A wizard has been kidnapped and his book of immortality is hidden in his tower, and wanted by rival guilds";
                    break;
                case 48:
                    QBox.Text = "A group of warriors has challenged the party to a match, to prove which team is more 'Heroic'.";
                    break;
                case 49:
                    QBox.Text = "A thief has stolen one of the player's main piece of equipment (spell book, sword, divine focus, etc.).";
                    break;
                // With 265 equally likely values, any one section runs on average once per 265
                // clicks. For example, over 530 clicks this quest is expected to appear about
                // twice, although the actual count varies.
                case 50:
                    QBox.Text = "Demons are appearing all over the kingdom. Why?";
                    break;
                case 51:
                    QBox.Text = "A Giant believes that all humans exist for his dining pleasure.";
                    break;
                case 52:
                    QBox.Text = "A half-dragon is found lying in the road, nearly dead.";
                    break;
                case 53:
                    QBox.Text = "A man with one eye is being hanged for 'looking sinister.'";
                    break;
                case 54:
                    QBox.Text = "A wizard has declared himself ruler of all he surveys (most of everywhere).";
                    break;
                case 55:
                    QBox.Text = "The well has turned black. Everyone who has drank its water has fallen deathly ill and entered a magical coma, to revive them a magical herb from the mountains is required";
                    break;
                case 56:
                    QBox.Text = "A party member picks up the sands of time";
                    break;
                case 57:
                    QBox.Text = "Party members find a chained and punished god in an ancient, forgotten temple.";
                    break;
                case 58:
                    QBox.Text = "Catacombs have opened beneath the city, and are guarded by ancient undead who let no one pass .";
                    break;
                case 59:
                    QBox.Text = "The sacred spear of Lesh has gone missing.";
                    break;
                case 60:
                    QBox.Text = "There is a black cloaked man in a tavern, though he is dead. Everybody says they saw him walk in just fine.";
                    break;
                case 61:
                    QBox.Text = "An ogre regards a female party member as 'The perfect mate.'";
                    break;
                case 62:
                    QBox.Text = "A corrupt noble attempts to open an adventurer's union to keep an eye on all the adventurers in the world.";
                    break;
                case 63:
                    QBox.Text = "Lances (without horses) have become the new preferred fighting style of the king, and thus the nobles. What caused this sudden change in the king's attitude?";
                    break;
                case 64:
                    QBox.Text = "A wandering rogue believes that a PC is his long lost brother.";
                    break;
                case 65:
                    QBox.Text = "An angel begs for help from an evil party member";
                    break;
                case 66:
                    QBox.Text = "A god's weapon has fallen to earth, now there is a race to obtain it.";
                    break;
                case 67:
                    QBox.Text = "Suddenly an entire country turns blue.";
                    break;
                case 68:
                    QBox.Text = "A party member discovers a Great sword made of red metal that has the properties of adamantine, mithril, silver, and cold iron, but can be wielded in one hand as if it were a longsword. What is it?";
                    break;
                case 69:
                    QBox.Text = "A party member's armor comes to life and tries to leave.";
                    break;
                case 70:
                    QBox.Text = "A tribe of trolls is trying to make peace with a nearby village.";
                    break;
                case 71:
                    QBox.Text = "The devil overlord of a justly ruled town is looking for a mate.";
                    break;
                case 72:
                    QBox.Text = "The PCs meet several groups of travelers all headed in the same direction, claiming to be going to something called 'The Games.'";
                    break;
                case 73:
                    QBox.Text = "An earthquake that leaves magical glowing fissures in the ground shakes directly beneath a kingdom's capital.";
                    break;
                case 74:
                    QBox.Text = "A previously righteous and good god suddenly calls genocide on all that are not his followers.";
                    break;
                case 75:
                    QBox.Text = "A paladin is after a party member because of a case of mistaken identity";
                    break;
                case 76:
                    QBox.Text = "An area has an uprising of half-dragon animals. Where are they coming from?";
                    break;
                case 77:
                    QBox.Text = "A human craftsman has invented something called a gun, using black powder from the dwarves (Mage's for Forgotten Realms) as a propulsion system. how will this affect the campaign?";
                    break;
                case 78:
                    // Words in capitals such as REALLY, and the text in parentheses, reach QBox
                    // unchanged. The switch does no formatting, casing or trimming on any entry.
                    QBox.Text = "Everybody who buys a charm from a certain vendor begins experiencing the effects of an odd curse that causes a physical aspect to change (Blue skin, longer legs, hair turning green, etc.). So far, no REALLY bad effects have happened, but how long will that keep up?";
                    break;
                case 79:
                    QBox.Text = "Red and gold half-Dragons are killing everything from paladins to assassins. Whose side are they on?";
                    break;
                case 80:
                    QBox.Text = "A shady character asks you to smuggle some barrels of moonshine into a city.";
                    break;
                case 81:
                    QBox.Text = "We need the Demon-Slaying Sword if we are to overcome the oncoming siege. Travel to that indifferent neighboring country and negotiate with their Shogun for a loan of the sword.";
                    break;
                case 82:
                    QBox.Text = "A member of a party of adventurers is on the run from the law but the Duke has asked to see the party. The adventurer is welcome but the guards do not know this and the character must be sneaked in to the city.";
                    break;
                case 83:
                    QBox.Text = "An organization is attempting to capture demons and use their power for evil";
                    break;
                case 84:
                    QBox.Text = "A hero of destiny fulfills prophecy and is fated to save the world with miraculous deeds, but dies abruptly and prematurely- the characters (and the rest of the world) have to buckle down and face dark days on their own merits.";
                    break;
                case 85:
                    QBox.Text = "Facing a pack of werewolves becomes a grueling all-nighter (game time) as they use hit-and-run tactics trying to lure characters away from the group to gang up on them (perhaps the party is 'hold up' in a remote cabin or makeshift fort in some ruins)- add helpless NPC's to protect for added flavor.";
                    break;
                case 86:
                    QBox.Text = "ook passage on a ghost ship; at night the crew turn into ghouls and kill each other (and anyone else unfortunate enough to be aboard)- below decks, it gets worse..";
                    break;
                case 87:
                    QBox.Text = "A ring of regeneration is a great find!, until the character realizes what it is turning him/her into.. one hp at a time.. can the party do what it takes to remove the curse in time?";
                    break;
                case 88:
                    QBox.Text = "The party has gone through a time portal sending them to the 21st century with all the creatures from their time somewhat evolved in some way. How do they adapt?";
                    break;
                case 89:
                    QBox.Text = "All who come in contact with the waters of a holy water fountain rot and eventually become zombies.";
                    break;
                case 90:
                    QBox.Text = "A mysterious goblin raids town at night, striking and seemingly vanishing without a trace. Is it a ghost or goblin?";
                    break;
                case 91:
                    QBox.Text = "A druid is accused of killing other druids.";
                    break;
                case 92:
                    QBox.Text = "You find a new race and the king orders you to capture a being.";
                    break;
                case 93:
                    QBox.Text = "A hidden pathway in an abandoned house leads to a lair of a terrible demon. The demon keeps 'slave girls' where a friend of the party is, but the 'slave girls' are secretly demons in disguise.";
                    break;
                case 94:
                    QBox.Text = "Barbarian is offered a slave girl as a reward for a quest well done. Paladin finds this morally reprehensible and demands to let her go.";
                    break;
                case 95:
                    QBox.Text = "Your party finds a dog that can smell treasure.";
                    break;
                case 96:
                    // The switch sets no limit on text length. Multi-sentence entries like this
                    // one are assigned to the same Text property as one-line entries, and the code
                    // here does nothing to shorten or split them.
                    QBox.Text = "Your party finds themselves in the setting of a popular movie or TV show (For example: Pirates of the Caribbean, Xena, etc). The DM's job is to try to cleverly disguise the setting and see how long it takes for the party members to figure it out. Introduce them to main characters without revealing their names at first and leave clues in the form of references to the movie or show.";
                    break;
                case 97:
                    QBox.Text = "Your party and some others are raiding a city they are captured and forced to entertain the king in the gladiator arena.";
                    break;
                case 98:
                    QBox.Text = "A close friend of the party has been kidnapped.";
                    break;
                case 99:
                    QBox.Text = "A large tribe of orcs are planning a raid on the Elven capital.";
                    break;
                // Labels 1 through 100 together take 100 of the 265 values, so a click lands in
                // this first block about 37.7% of the time. The remaining 165 labels share the
                // other 62.3%.
                case 100:
                    QBox.Text = "A wizard summons a demon but it back fires and possesses him.";
                    break;
                case 101:
                    QBox.Text = "The world is hit by an asteroid that mutates anyone that touches it.";
                    break;
                case 102:
                    QBox.Text = "A large egg of some sort is discovered and the orcs are coming for it. Will the players try to hatch it?";
                    break;
                case 103:
                    QBox.Text = "A thick plague inducing fog is slowly covering the countryside.";
                    break;
                case 104:
                    QBox.Text = "A paladin goes mad, turning evil while still thinking he's good.";
                    break;
                case 105:
                    QBox.Text = "All the players are shrunk by an evil wizard and have to find a way to reverse the spell.";
                    break;
                case 106:
                    QBox.Text = "An illusion of peace and tranquility is projected over a town. The players must escape the illusion and see what's really happening.";
                    break;
                case 107:
                    QBox.Text = "The god of time punishes a town/city/village for disgraceful worship, making everything happen out of sequence.";
                    break;
                case 108:
                    QBox.Text = "The player is bit by a were-creature early on in the levels but doesn't say anything until it's too late.";
                    break;
                case 109:
                    QBox.Text = "All the local wild life is killing people, are the druid societies to blame?";
                    break;
                case 110:
                    QBox.Text = "NPC clones of players are appearing in strange places doing bad things. Later on they meet and battle to the death!";
                    break;
                case 111:
                    QBox.Text = "Everyone is turned into monsters by an evil wizard and the players are run out of town.";
                    break;
                case 112:
                    QBox.Text = "The players are framed for a genocide they didn't cause.";
                    break;
                case 113:
                    QBox.Text = "While crossing a sea, the boat is sank by a monster of some variety. The players are saved by merfolk but trapped on an deserted island miles from other useful people.";
                    break;
                case 114:
                    QBox.Text = "A dragon takes the players to feed her wyrmling on a tall mountain.";
                    break;
                case 115:
                    QBox.Text = "The players are sucked into a war filled alternate universe by a crappy portal spell.";
                    break;
                case 116:
                    QBox.Text = "The players complete a mission but their employer doesn't want to pay them.";
                    break;
                case 117:
                    QBox.Text = "players are captured and thrown into a portal, where they find ancient plane traveling devices, and they can explore plane after plane and world after world. Fighting evils that you throw at them and getting themselves stuck in political and magical situations.";
                    break;
                case 118:
                    QBox.Text = "Monsters are attacking the castle! Kill all the monsters to prevent them from destroying the castle.You lose when a monster reaches the castle.";
                    break;
                case 119:
                    QBox.Text = "A large rock worm is attacking a large city, the PC must kill the rock worm before the city goes under";
                    break;
                case 120:
                    QBox.Text = "A time warp descends upon an isolated village, setting everyone and everything back a century into the past.";
                    break;
                case 121:
                    // The apostrophe in king’s is the typographic ’ character, not the ASCII one.
                    // It is stored in the string like any other UTF-16 character. The source file
                    // has to be saved in an encoding that keeps it, such as UTF-8, or the compiler
                    // may read it as other characters.
                    QBox.Text = "Several of the king’s tax collectors have disappeared after traveling to a particularly dangerous area.";
                    break;
                case 122:
                    QBox.Text = "A good cleric tries to establish a temple to his god in a hostile city, hoping to gradually convert the populace.";
                    break;
                case 123:
                    QBox.Text = "Suspicion arises that the inhabitants of a town are gradually being replaced by doppelgangers.";
                    break;
                case 124:
                    QBox.Text = "A powerful wizard has created a castle filled with monsters, traps and treasure, as a way to test the skills of brave adventurers.";
                    break;
                case 125:
                    QBox.Text = "The animals in a particular area are becoming monstrous mutations.";
                    break;
                case 126:
                    QBox.Text = "Ships are disappearing within a five-mile radius of ocean.";
                    break;
                case 127:
                    QBox.Text = "A phantom river barge sails past a small town once per month, leaving malevolent, supernatural occurrences in its wake.";
                    break;
                case 128:
                    QBox.Text = "A local ruler is suspected of making a pact with a powerful devil or demon.";
                    break;
                case 129:
                    QBox.Text = "The Assassin’s Guild is planning to kill the mayor.";
                    break;
                case 130:
                    QBox.Text = "A witch’s curse is causing farmers’ crops and livestock to die.";
                    break;
                case 131:
                    QBox.Text = "A mysterious curse is settling on town after town, making all good magic ineffective, while doubling the power of evil magic.";
                    break;
                case 132:
                    QBox.Text = "A diabolical band of clerics is robbing graves at a large cemetery, and creating an army of undead creatures.";
                    break;
                case 133:
                    // The “ and ” marks are different characters from the ASCII double quote. They
                    // therefore sit inside the literal without ending it and need no escape.
                    QBox.Text = "A secret vigilante society is inflicting barbaric punishments on “evil-doers.”";
                    break;
                case 134:
                    QBox.Text = "A wealthy merchant hires adventurers to capture a young Pegasus from a nest atop a towering mountain spire, so that he can train the animal as a flying mount.";
                    break;
                case 135:
                    QBox.Text = "The daughter of a good nobleman has run off with a seedy, disreputable commoner.";
                    break;
                case 136:
                    QBox.Text = "A small community of neutrally-aligned orcs tries to convince inhabitants of a nearby town that they mean them no harm.";
                    break;
                case 137:
                    QBox.Text = "A once-good cleric is suspected of secretly worshiping an evil god.";
                    break;
                case 138:
                    QBox.Text = "A powerful bandit leader, about to be hanged for his crimes, is sprung from jail by his cohorts.";
                    break;
                case 139:
                    QBox.Text = "Kobolds occupy an abandoned diamond mine, using it as a base from which to launch raids on human settlements.";
                    break;
                case 140:
                    QBox.Text = "A sorceress has lost her unique familiar, and all efforts so far to reveal the creature’s whereabouts have been fruitless.";
                    break;
                case 141:
                    QBox.Text = "Adventurers are sent to deliver the ransom for a noblewoman, who is being held by a gang of brigands.";
                    break;
                case 142:
                    QBox.Text = "The king’s ambassador has disappeared while en route to a hostile country, and is suspected of being a traitor";
                    break;
                case 143:
                    QBox.Text = "A megalomaniacal duke has sent his minions in search of a weapon that would make him nearly invincible.";
                    break;
                case 144:
                    QBox.Text = "Hellwasp swarms have been appearing on the outskirts of town, stinging people to death.";
                    break;
                case 145:
                    QBox.Text = "Statues in a large cemetery come to life at night.";
                    break;
                case 146:
                    QBox.Text = "The king, a just, good ruler, is somehow being manipulated by his new adviser.";
                    break;
                case 147:
                    QBox.Text = "A series of murders are being committed with the MO of an executed killer.";
                    break;
                case 148:
                    QBox.Text = "Clerics are stymied as to how to remove a bizarre desecration that has fallen on a good temple.";
                    break;
                case 149:
                    QBox.Text = "Strange, glowing runes appear on the door of the town hall, forming a riddle.";
                    break;
                // Each section is selected purely by its integer label. Nothing in a section's
                // text or length affects how often it appears, so a short entry like this one is
                // exactly as likely as the longest.
                case 150:
                    QBox.Text = "Townsfolk are somehow being shrunk to six inches in height, and authorities can’t figure out why.";
                    break;
                case 151:
                    QBox.Text = "A local farmer is suspected of breeding hell hounds, after several of the beasts were spotted killing cattle of other farmers.";
                    break;
                case 152:
                    QBox.Text = "A kraken is destroying ships trying to enter or leave a city’s port.";
                    break;
                case 153:
                    QBox.Text = "Someone has uncorked a decanter of endless water, and has placed the item somewhere in the hills above a small valley, where it is flooding a small town.";
                    break;
                case 154:
                    QBox.Text = "An undersea city, covered by a huge dome, is discovered.";
                    break;
                case 155:
                    QBox.Text = "A huge maelstrom near a rocky coast sucks ships into another plane of existence.";
                    break;
                case 156:
                    QBox.Text = "Adventurers are hired as marshals to escort a powerful, evil fighter back to the city, where he is to stand trial.";
                    break;
                case 157:
                    QBox.Text = "Magical droughts are descending upon an increasing number of communities.";
                    break;
                case 158:
                    QBox.Text = "A basilisk is wandering out of a nearby forest, turning people and livestock to stone.";
                    break;
                case 159:
                    QBox.Text = "The king sends a group of adventurers to parlay with an adjacent kingdom contemplating war.";
                    break;
                case 160:
                    QBox.Text = "Villagers are fed up with the mischief being caused by a band of sprites.";
                    break;
                case 161:
                    QBox.Text = "Dryads fight to preserve their forest against an encroaching human settlement.";
                    break;
                case 162:
                    QBox.Text = "Messengers must travel through a haunted swamp to deliver a timely warning to the queen.";
                    break;
                case 163:
                    QBox.Text = "Members of a coven have infiltrated the city’s populace, and are working their black magic.";
                    break;
                case 164:
                    QBox.Text = "A rakshasa is loose in the city, and even the most powerful divination spells are unable to reveal his identity.";
                    break;
                case 165:
                    QBox.Text = "A dire bear, possessed of unnatural intelligence, is devouring inhabitants of a rural village.";
                    break;
                case 166:
                    QBox.Text = "Strange lights flickering over a marsh at night may be will-o’-wisps.";
                    break;
                case 167:
                    QBox.Text = "Something is endowing area livestock with both human intelligence and the power of speech.";
                    break;
                case 168:
                    QBox.Text = "A magical fire in town resists all efforts to extinguish it.";
                    break;
                case 169:
                    QBox.Text = "An ancient artifact must be retrieved from the bottom of the sea.";
                    break;
                case 170:
                    QBox.Text = "A druid is framing a werewolf by committing crimes while wildshaped as a wolf.";
                    break;
                case 171:
                    QBox.Text = "A group of gypsies curse a man, who attacks the gypsies as revenge.";
                    break;
                case 172:
                    QBox.Text = "A silver mine appears haunted by ghosts- objects seem to move themselves. It turns out it's a lycanthrope priest using animate objects to destroy the silver mine.";
                    break;
                case 173:
                    QBox.Text = "One PC is being hunted by a ruthless killer that destroyed everyone else in their home village and sees the PC as unfinished business.";
                    break;
                case 174:
                    QBox.Text = "Local bandits are far too well informed about trade caravans. A trade post keeper is suspected of being an informant.";
                    break;
                case 175:
                    QBox.Text = "A small town is being raided every few weeks by an unusually well organized group of goblins and hobgoblins. Turns out that a group of Blue's (Psionic goblins from Expanded Psionics Handbook) are ordering these raids to draw out and eliminate the best soldiers and adventurer's in the land before unleashing a massive army of goblins, hobgoblins, bugbears, ogres and trolls.";
                    break;
                case 176:
                    QBox.Text = "A Merchant comes to the PCs wanting them to retrieve a chest that was stolen by bandits allied with a dragon. when the PCs find the dragon, he tells them that the Merchant had been trading baby dragon skin. The PCs can then chose between the Dragon and the Merchant.";
                    break;
                case 177:
                    QBox.Text = "The PCs are assisted by a vampire-slaying organization, and are led to a tavern to track down a suspected vampire. However, little do they know that every single person in the tavern is a vampire!";
                    break;
                case 178:
                    QBox.Text = "Strange lights appear on a local river at night. Are they will'o'wisps? No, they're just big fireflies. The PCs, though, have no idea. Good for installing humor or realism into a campaign.";
                    break;
                case 179:
                    QBox.Text = "Adventurers come across a metal cave with strange artifacts. This is actually an alien ship, crashed here. How will the strange technology affect the world?";
                    break;
                case 180:
                    QBox.Text = "A popular adventuring site turns out to be a humble, peaceful civilization of Drow and goblins, cultivating giant rats. It's up to the PCs to stop reckless adventurers from destroying the civilization.";
                    break;
                case 181:
                    QBox.Text = "A cursed wand of awakening has an inverted affect- reducing intelligent life into feral states.";
                    break;
                case 182:
                    QBox.Text = "A present to the King/High Priest/Grand Archmage/etc. is actually an explosive trap, which must be stopped before it is opened.";
                    break;
                case 183:
                    QBox.Text = "An insane wizard is using baleful polymorph to change everyone into chickens.";
                    break;
                case 184:
                    QBox.Text = "A Horizon Walker has seen all of the world that he wishes to see, and is going to commit suicide.";
                    break;
                case 185:
                    QBox.Text = "The local bard's lyrics hint at his family being held hostage.";
                    break;
                case 186:
                    QBox.Text = "An evil spell removes Common from public speak, forcing everyone to speak indigenous tongues.";
                    break;
                case 187:
                    QBox.Text = "Suddenly, everyone is arbitrarily divided into two groups- plainly identifiable, thanks to magic, but physically indistinct.";
                    break;
                case 188:
                    QBox.Text = "A wizard's magic staff is lost in a magnetic cave. No metal equipment can be worn within.";
                    break;
                case 189:
                    QBox.Text = "An evil adventuring party decides to loot villages and castles, killing livestock, dwarves, and many law-abiding citizens. Their only goal is to gain money and treasure.";
                    break;
                case 190:
                    QBox.Text = "you come into a cave that warps you to a past time. every action has terrible or awesome consequences, careful...";
                    break;
                case 191:
                    QBox.Text = "A merchant sells and incomplete artifact to the adventurers. Upon completion of the artifact a NPC is released from imprisonment and becomes an arch enemy to the players.";
                    break;
                case 192:
                    QBox.Text = "while traveling by boat you are shipwrecked in a strange land on the coast of a capital city that was recently destroyed. A nearly completed museum gives clues about the history and culture of the city but are there any clues as to what transpired recently and destroyed the city? (fresh haunts occur often in places of recent tragedy)";
                    break;
                case 193:
                    QBox.Text = "while exploring your party finds a statue with a cloth sack tied over one hand. removing the cloth exposes a magic arm guard/ring/scepter/symbol. the item may be cursed or exert its will on someone in order to further its own ends.";
                    break;
                case 194:
                    QBox.Text = "a young gnome/pixie/sprite/imp/satyr/halfling must prank the adventurers to be accepted by or meet the dare of a peer group and the adventurers may not realize it is classic scenario of peer pressure";
                    break;
                case 195:
                    QBox.Text = "a magic ring is found that offers complete immunity to an element, but any party member within a certain range experiences temporary random alterations in there own magic items";
                    break;
                case 196:
                    QBox.Text = "a naga asks for help returning a burdensome but powerful magical dagger to its rightful place so he/she can continue to guard it";
                    break;
                case 197:
                    // This is the longest text in the switch. A regular C# literal cannot span
                    // source lines, so it is kept on one line; splitting it across lines would
                    // need several literals joined with +.
                    QBox.Text = "a philosophically reflective Kou-Toa (actually a absentminded, polymorphed alchemist who miss-mixed a potion) discusses the importance of identity with a treant and a djinn because he must convince them to relinquish a reagent he needs to regain his natural shape. The treant does not relate well and is even suspicious that he may have been insulted, and the djinn thinks it would be best if he turned the alchemist insubstantial like himself so he could more readily change shape since he seems to go through so much trouble and time collecting reagents anyway. The alchemist just wants to be 'normal' again, for good grief...";
                    break;
                case 198:
                    QBox.Text = "an animated object (candelabra/mop/dancing fire poker/hall tree/shovel/rope) has been secretly stowing away in the parties supplies or following the party. It can scratch out words in common. Who knows what the objects agenda is. It may be friendly, lonely, and/or just hitching a ride. Or it could be a spy or assassin...";
                    break;
                case 199:
                    QBox.Text = "A large treant and mummy walk hand in hand under the moonlight. 'Uuuuugh.' 'There, there. Go back to bed.' The treat will explain that the mummy guards a nearby tomb, but has become more senile as the years have past. Part of the tomb collapsed so the mummy could not make his rounds to check the back entrance of the tomb without coming out of the tomb. But he loses his way a lot of the time. Will the party investigate this tomb?";
                    break;
                // Draws are made with replacement, so a given quest can stay unseen for a long
                // time. Over 265 clicks, the chance that one particular quest never appears is
                // (264/265)^265, about 0.367.
                case 200:
                    QBox.Text = "A house in the middle of the woods features a welcome mat that closes the door behind the adventurers. A magical carpet traps people and uses them as participants in a horrid game show to entertain other evil sentient magic items. He likes to suffocate contestants that lose (using the bones to make furniture) and enjoys saying 'And that's a wrap!' when he does it. 'I walked all over that one.' (He usually asks questions about monsters that require a knowledge check)";
                    break;
                case 201:
                    QBox.Text = "A metallic dragon and chromatic dragon collide overhead and fall to the ground by the party while they are traveling in the wilderness. The metallic dragon and chromatic dragon ignore the party for two rounds and then one dragon tries to bribe the party to her side, then the other dragon counter bribes. Who will you fight for?";
                    break;
                case 202:
                    QBox.Text = "A kobold throws a rock at a party member (improvised weapon) and tries to lure the party into an ambush where lots of kobolds have rocks (improvised weapons). These hungry kobolds might continue to harass and stalk the party.";
                    break;
                case 203:
                    QBox.Text = "A party member trips over a small metal figurine of a halfling soldier. This magic item causes an illusionary phantom battalion of 1000 halfling soldiers to appear in the world wherever they put the metal figure on a map. These phantom soldiers can do no harm but will charge into battle if commanded to by the possessor of the figuring. This can be used to intimidate cities or armies in upper level campaigns. This power should be a daily power and destroys the map. (Maps could be hard to come by and/or expensive, too.)";
                    break;
                case 204:
                    QBox.Text = "A water elemental demands you drop a gold coin in the creek or river in order to be allowed to cross a bridge";
                    break;
                case 205:
                    QBox.Text = "A prideful half-orc is challenged by his friends to arm wrestle your strongest party member. From the looks of things they aren't giving you a choice, and they are forcing a wager. Hope you win.";
                    break;
                case 206:
                    QBox.Text = "A traveling monk wishes to camp with your party for the night trusting in safety in numbers, in exchange he has offered to cook for your party. He brings news from the place(s) you are heading to. (He can cure some diseases and ailments, a helping hand if the PCs party is getting ragged and drug down by afflictions.)";
                    break;
                case 207:
                    QBox.Text = "Your party has once been the elite task force for the king only to find out from a duke who you were sent to kill that the king is working with the forces of the underdark to gather shards of an crystal that the kings former dark master was trapped in. Now you must run as outlaws and try to stop the greater evil from rising again.";
                    break;
                case 208:
                    QBox.Text = "A gang of monks attempts to knock the party out and tie them up. why they are doing this is a mystery, the group must escape and find out who sent them";
                    break;
                case 209:
                    QBox.Text = "A wyvern has made the city gatehouse its home. A siege is on the horizon, and the gatehouse must be made operational as soon as possible!";
                    break;
                case 210:
                    QBox.Text = "A skilled warrior teams up with the party, but a recurring memory disorder leads her to wake up one day believing she has been captured.";
                    break;
                case 211:
                    QBox.Text = "Distinct armor recently looted by the party turns out to have once belonged to the father of a local hero, who identifies it and confronts the party.";
                    break;
                case 212:
                    QBox.Text = "A Powerful Arachnomancer attempts to conquer the land with spider minions; the party is sent to kill him.";
                    break;
                case 213:
                    QBox.Text = "A cabal of powerful golem-builders has sent a messenger that if the kingdom does not submit to their demands, they will unleash powerful collosi upon the kingdom.";
                    break;
                case 214:
                    QBox.Text = "A Centaur stampede! Run for your life! - who or what could cause such an event to occur?";
                    break;
                case 215:
                    QBox.Text = "Commoners dissapear and reappear naked in a nearby field, with a weird tattoo on ther backs, and no memories of what happened. At night, tattooed people turn into aggressive dire animals.";
                    break;
                case 216:
                    QBox.Text = "House animals and small critters seem to be suffering mistaken identity. Dogs chase mice, pidgeons swim, snakes bark.";
                    break;
                case 217:
                    QBox.Text = "A strange man in a dark cloak spawns around the city at different times of the day, sacrificing people as his only way of gaining experience. He sets traps, enslaves minions and scars the world with fear.";
                    break;
                case 218:
                    QBox.Text = "You are walking down a road when a man in a fine carriage stops you and asks for your aid in the retrieving of scandalous information about a local noble.";
                    break;
                case 219:
                    // The ´ after lil is a separate accent character, not an apostrophe. Like the
                    // ’ and “ marks elsewhere, it depends on the file's encoding to keep its
                    // meaning when the file is edited.
                    QBox.Text = "Wake up inside a dark cave, in a lil´boat that floats over a pool of acid. On one side of the kayak or whatever, a good cleric. On the other, an evil cleric. Boat be rockin soon.";
                    break;
                case 220:
                    QBox.Text = "A magic ring is given to the PCs by an evil wizard to fight a dragon. When combat starts, the ring fires random offensive spells on the players, and healing spells on the dragon. The players don't know where they spells are coming from, and the ring is stuck anyway.";
                    break;
                case 221:
                    // The literal ends with a space before its closing quote, and that space
                    // becomes part of the displayed Text.
                    QBox.Text = "The players are randomly lit on fire in a massive spirits cellar, they are trapped and need a way out. ";
                    break;
                case 222:
                    QBox.Text = "Players start falling down a bottomless pit and need to stop falling and climb back up.";
                    break;
                case 223:
                    QBox.Text = "Multiple hydras attack the group. All players are given vorpal weapons. Feeding Frenzy!";
                    break;
                case 224:
                    QBox.Text = "A pregnant celestial needs to be returned to Celestia to give birth. Oh yeah, demons don't like celestials OR pregnant people.";
                    break;
                case 225:
                    QBox.Text = "The players are locked in a room with no doors, windows, food, water, or equipment. Lets see how long they last...";
                    break;
                case 226:
                    QBox.Text = "Your party has to travel the globe searching for the pieces of an ancient set of armour.";
                    break;
                case 227:
                    QBox.Text = "The mage (or magical being) of your group meets someone from his past - will he be a friend or a foe?";
                    break;
                case 228:
                    QBox.Text = "A strange alien race has recently landed in massive airships just outside of a country's capital. Will the PCs come bearing an olive branch or a full quiver?";
                    break;
                case 229:
                    QBox.Text = "A village in the outskirts of a nearby fief has disappeared without a clue and the PCs are commissioned to discover the nature of the incident.";
                    break;
                case 230:
                    QBox.Text = "One of the PCs is kidnapped by a roc. Can the others mount a rescue in time?";
                    break;
                case 231:
                    QBox.Text = "After looking into an enchanted mirror, the PCs meet shadowy copies of themselves.";
                    break;
                case 232:
                    QBox.Text = "One of the PCs loses their shadow. What could this mean?";
                    break;
                case 233:
                    QBox.Text = "A mishap with a love potion results in a being who is half-infernal, half celestial, and completely at a loss as to where they belong in the world.";
                    break;
                case 234:
                    QBox.Text = "The PCs meet a fallen god (who may or may not be aware of this status).";
                    break;
                case 235:
                    QBox.Text = "A dissident religious group begins worshiping a darker aspect of their normally peaceful god. They may or may not have a very good reason to do this.";
                    break;
                case 236:
                    QBox.Text = "The party meets a well-to-do, respectable merchant - who is also a monstrous creature.";
                    break;
                case 237:
                    QBox.Text = "The PCs are invited to visit a nearby monastery, finding out only when they reach it that the monks happen to be owlbears.";
                    break;
                case 238:
                    QBox.Text = "The PCs are enslaved by tiefling pirates and must find a way to escape.";
                    break;
                case 239:
                    QBox.Text = "A manor is taken over by undead - the PCs must find out why, and put a stop to it.";
                    break;
                case 240:
                    QBox.Text = "The person the PCs were sent to meet has been replaced by a doppelganger. The doppleganger is not particulary friendly to the group and in fact tries to brutally kill them all";
                    break;
                case 241:
                    QBox.Text = "People are dancing in the streets. They can't stop. Some have even danced themselves to death - it must be stopped";
                    break;
                case 242:
                    QBox.Text = "The PCs' shadows attack them. is it magic at work or are the adventurers under a mesmerisation";
                    break;
                case 243:
                    QBox.Text = "A reclusive blacksmith, famed for quality craftsmanship, turns out to be a kobold. (If there is a gnome in the party, problems may arise.)";
                    break;
                case 244:
                    QBox.Text = "The PCs are stranded on an island with hostile inhabitants.";
                    break;
                case 245:
                    QBox.Text = "Play a quest on a magic the gathering plane. I'm doing one for Kamigawa and it's really fun";
                    break;
                case 246:
                    QBox.Text = "You Wake up to a morning with two moons - you must discover the reasons why and what it means...";
                    break;
                case 247:
                    QBox.Text = "The only living member of the royal line left is a Young queen who the noble consider very pretty but extremely stupid, is suggested to take a husband to become the King. She is walking by one day and notices one of the party members and runs over to them and insists on them becoming the king.";
                    break;
                case 248:
                    QBox.Text = "A Princess loves the players and escapes after them, and the king thinks it is kidnapping.";
                    break;
                case 249:
                    QBox.Text = "The Prince needs a wife, and is holding a contest to find the most beautiful female in the land, winner becomes a princess and later a queen.";
                    break;
                // Because values repeat, seeing all 265 quests at least once takes many more than
                // 265 clicks. The expected number is 265 × (1 + 1/2 + … + 1/265), which is about
                // 265 × 6.16, or roughly 1,630 clicks.
                case 250:
                    QBox.Text = "Food is falling from the sky for no reasons at all, priests think it's a curse";
                    break;
                case 251:
                    QBox.Text = "The Kingdom has suffered a series of foolish and insane rulers and the current young king has decided the best solution is to find the most intelligent being in the kingdom and make them his new queen, gender and race can in his words be fixed if need be. The party has to decide whether to support him or join the swelling rebellion.";
                    break;
                case 252:
                    QBox.Text = "Painter Bard traps people in his painting, the group is asked by locals to investigate";
                    break;
                case 253:
                    QBox.Text = "A flying temple-in-the-sky is used to deliver rain to those below, but the mechanisms inside have been broken. The party is commissioned to ascend and repair the temple, and remove the evil that caused the damage in the first place.";
                    break;
                case 254:
                    QBox.Text = "mysterious symbols appear all over the capital of a country they match the emblem of a fallen civilization.";
                    break;
                case 255:
                    QBox.Text = "Plants are attacking farmers a group of druids are blamed and they ask party to prove their innocence.";
                    break;
                case 256:
                    QBox.Text = "One Pc discovers he is the rightful heir to a kingdom, but his/her evil brother has taken over";
                    break;
                case 257:
                    QBox.Text = "A group of people are trapped in a city because they have somehow managed to offend the entire city. You are asked to rescue them.";
                    break;
				// The tab indentation from this label down to case 265 is whitespace only. It has
				// no effect on compilation or on which case matches.
				case 258:
                    QBox.Text = "Dragon-like creatures are killing farmer's herds.";
                    break;
				case 259:
                    QBox.Text = "The party comes across a strange creature which claims to be from the floating island kingdom of Atlantis, hidden behind a wall of clouds. Later on, the party is confronted by a Demon who demands they help him find and destroy the floating kingdom as part of an ancient on-going war. Which side do they take?";
                    break;
				case 260:
                    QBox.Text = "After a mysterious purple lightning storm the party wakes up to find they are in a strange area and have been transformed (race, gender, class). A starting game requiring amenable players where after character creation they randomly switch characters playing their orginal personality/history with the new stats.";
                    break;
				case 261:
                    QBox.Text = "A very powerful ancient wizard has disapeared and several countries are gearing up for war over his tower and the artifacts therein (a large number of epic level equipment, unique items and powerful spells). The party are hired to prevent the war by locating and returning the wizard to his home. Depending on DM nature the wizard will be either finally dead of old age or taking a vacation at a popular beachside resort, possibly in another dimension.";
                    break;
				case 262:
                    QBox.Text = "Paintings throughout the kingdom are suddenly coming alive. That is if you look at them you'll see streams flowing, tree's moving in the wind, people walking around occasionally stopping to chat with the person watching, feel the heat from a sunny day or the chill of a winter one. Problem is no one know's what's causing it and several darker painting e.g. a drawing of a werewolf have shown signs of trying to break through into the 'real world'.";
                    break;
				case 263:
                    QBox.Text = "Players come upon a town protected by a Grey Render.";
                    break;
				case 264:
                    QBox.Text = "Large land masses rises from the ground and form floating islands in the sky, players must investigate";
                    break;
				// 265 is the highest label and equals the largest value Next(1, 266) can return,
				// so this is the last text a draw can select.
				case 265:
                    QBox.Text = "The local dirty guard frames a member of the group for murder";
                    break;

                // Runs only for a drawn value that matches no case label. It then shows a
                // placeholder in place of a quest.
                default :
                    // Like the quest texts, this replaces QBox's whole Text, so a default draw
                    // also clears any quest shown before.
                    this.QBox.Text = "Quest...";
                    break;
 
            }

        }
    }
}
