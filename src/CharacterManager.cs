/*
 * Holds a fixed roster of five characters in one static list and looks them up by id.
 * getAllCharacter hands out the list itself, so a caller that changes it or its entries changes
 * the roster for every later caller.
 */
using System.Collections.Generic;

public class CharacterManager
{
    // The free character that every player starts with.
    public const int DEFAULT_CHARACTER_ID = 0;

    /// <summary>
    /// Ids run 0 to 4 and match list positions; cost rises with the stats, and Stickman is free.
    /// </summary>
    private static List<Character> characters = new List<Character>
    {
        new Character { id = 0, name = "Stickman", image = "Characters/stickman", cost = 0, attackValue = 5, defendValue = 5, complexValue = 5 },
        new Character { id = 1, name = "Ninja", image = "Characters/ninja", cost = 500, attackValue = 7, defendValue = 4, complexValue = 6 },
        new Character { id = 2, name = "Knight", image = "Characters/knight", cost = 1000, attackValue = 6, defendValue = 8, complexValue = 6 },
        new Character { id = 3, name = "Samurai", image = "Characters/samurai", cost = 2000, attackValue = 8, defendValue = 6, complexValue = 8 },
        new Character { id = 4, name = "Giant", image = "Characters/giant", cost = 3000, attackValue = 9, defendValue = 9, complexValue = 7 },
    };

    public static List<Character> getAllCharacter()
    {
        return characters;
    }

    /// <summary>
    /// Null when no character has the id.
    /// </summary>
    public static Character findCharacterById(int id)
    {
        // Linear scan returning the first match: id 3 gives Samurai, id 7 gives null.
        foreach (Character character in characters)
        {
            if (character.id == id) return character;
        }
        return null;
    }
}
