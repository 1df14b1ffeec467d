//==================================================
// RMScript: relic nuggets scaled to player 1's level (Greek Theater tracking).
//==================================================
using System;

partial class RMScript
{
    // Stores player 1's tier, 0 to 4, in the quest var named by _gtPlayerTier.
    private void UtilsGT_PreInit()
    {
        int playerLevel = Math.Clamp(GetPlayerLevel(1), _gtStartingPlayerLevel, _gtMaxPlayerLevel);
        SetQuestVar(_gtPlayerTier, (playerLevel - _gtStartingPlayerLevel) / _gtLevelsPerTier);
    }

    // One trigger a tier that, in that tier, sets every relic nugget type's hit points and damage.
    private void UtilsGT_Init()
    {
        for (int tier = 0; tier < _gtNuggetHp.Length; tier++)
        {
            CreateTrigger("GT_TRACKING_" + _gtCurrentTrackingIndex, true, false);
            _gtCurrentTrackingIndex = _gtCurrentTrackingIndex + 1;
            TriggerCondition_QuestVarCheck(_gtPlayerTier, "==", tier);
            foreach (string nuggetType in Nugget.RelicNuggetTypes)
            {
                TriggerEffect_SetUnitTypeStat(nuggetType, "HitPoints", _gtNuggetHp[tier]);
                TriggerEffect_SetUnitTypeStat(nuggetType, "MeleeDPS", _gtNuggetMeleeDps[tier]);
                TriggerEffect_SetUnitTypeStat(nuggetType, "RangedDPS", _gtNuggetRangedDps[tier]);
            }
        }
    }
}
