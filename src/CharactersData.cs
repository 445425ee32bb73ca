using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The characters' data that the editor keeps in assets: each character's info (name, ratings,
/// limb multipliers) and its skins (colour groups with the in-app id that unlocks each).
/// </summary>
public static class CharactersData
{
    static GutsCharacterInfo Info(Characters _id, string _name, Rating _multiplier, Rating _slots, Rating _gain, Rating _start, float _armRight, float _armLeft, float _legRight, float _legLeft)
    {
        GutsCharacterInfo info = new GutsCharacterInfo();
        info.characterID = _id;
        info.characterName = _name;
        info.multiplierRating = _multiplier;
        info.uPointSlotsRating = _slots;
        info.uPointGainRating = _gain;
        info.uPointStartRating = _start;
        info.gutsMultiplierArmRight = _armRight;
        info.gutsMultiplierArmLeft = _armLeft;
        info.gutsMultiplierLegRight = _legRight;
        info.gutsMultiplierLegLeft = _legLeft;
        return info;
    }

    public static GutsCharacterInfo[] CharacterInfos()
    {
        return new GutsCharacterInfo[]
        {
            Info(Characters.Jack, "Jack", Rating.B, Rating.B, Rating.B, Rating.B, 1.5f, 1.5f, 1f, 1f),
            Info(Characters.Maromba, "Maromba", Rating.A, Rating.C, Rating.B, Rating.C, 2f, 2f, 1.5f, 1.5f),
            Info(Characters.Svet, "Svet", Rating.C, Rating.A, Rating.B, Rating.B, 1f, 1f, 1f, 1f),
            Info(Characters.Miranda, "Miranda", Rating.B, Rating.B, Rating.A, Rating.C, 1.5f, 1f, 1.5f, 1f),
            Info(Characters.Risa, "Risa", Rating.C, Rating.B, Rating.A, Rating.A, 1f, 1f, 1.5f, 1f),
            Info(Characters.Samuel, "Samuel", Rating.A, Rating.B, Rating.C, Rating.B, 2f, 1.5f, 1.5f, 1f),
            Info(Characters.Shao, "Shao", Rating.B, Rating.A, Rating.C, Rating.B, 1f, 1.5f, 2f, 1.5f),
            Info(Characters.Ana, "Ana", Rating.C, Rating.C, Rating.A, Rating.A, 1f, 1f, 1f, 1.5f),
            Info(Characters.DBJudge, "DB Judge", Rating.A, Rating.A, Rating.C, Rating.C, 2f, 2f, 2f, 2f),
        };
    }

    /// <summary>
    /// The menus' list: the characters and the Random entry, which has a name and no stats of its own.
    /// </summary>
    public static GutsCharacterInfo[] MenuCharacterInfos()
    {
        List<GutsCharacterInfo> infos = new List<GutsCharacterInfo>(CharacterInfos());
        infos.Add(Info(Characters.Random, "Random", Rating.C, Rating.C, Rating.C, Rating.C, 1f, 1f, 1f, 1f));
        return infos.ToArray();
    }

    static AltColorGroup Group(string _name, string _inappID, Color _main, Color _second, Color _third)
    {
        AltColorGroup group = new AltColorGroup();
        group.groupName = _name;
        group.skinInappID = _inappID;
        group.slotColors = new Color[] { _main, _second, _third, _main };
        return group;
    }

    /// <summary>
    /// Three colour groups a character, in CharacterInfos order; the model's own colours (no group)
    /// need no unlock.
    /// </summary>
    public static AltColorManager[] SkinsInfos()
    {
        GutsCharacterInfo[] infos = CharacterInfos();
        AltColorManager[] skins = new AltColorManager[infos.Length];
        for (int i = 0; i < infos.Length; i++)
        {
            string id = infos[i].characterID.ToString().ToLowerInvariant();
            skins[i] = new AltColorManager();
            skins[i].colors.Add(Group("Crimson", "skin_" + id + "_crimson", new Color(0.7f, 0.05f, 0.05f), new Color(0.2f, 0.2f, 0.2f), Color.white));
            skins[i].colors.Add(Group("Toxic", "skin_" + id + "_toxic", new Color(0.3f, 0.9f, 0.1f), new Color(0.1f, 0.1f, 0.1f), new Color(0.9f, 0.9f, 0.2f)));
            skins[i].colors.Add(Group("Gold", "skin_" + id + "_gold", new Color(0.85f, 0.65f, 0.1f), Color.black, Color.white));
        }
        return skins;
    }
}
