/*
 * Hooks timed-buff application so that monster-team bodies given the medkit heal buff get a
 * configured duration instead.
 */
using BepInEx;
using BepInEx.Configuration;
using UnityEngine;

namespace NerfEnemyMedkit
{
    [BepInDependency(R2API.R2API.PluginGUID, BepInDependency.DependencyFlags.HardDependency)]
    [BepInPlugin("com.Torrovio.NerfEnemyMedkit", "Nerf Enemy Medkit", "1.0.0")]
    [R2API.Utils.NetworkCompatibility(R2API.Utils.CompatibilityLevel.NoNeedForSync, R2API.Utils.VersionStrictness.DifferentModVersionsAreOk)]
    public class NerfEnemyMedkit : BaseUnityPlugin
    {
        public void Awake()
        {
            // Read once in Awake, so later changes to the config value are not seen by the hook;
            // default 7.
            float newDuration = Config.Bind<float>(new ConfigDefinition("General Settings", "Heal Delay"), 7f, new ConfigDescription("Delay before medkit heal kicks in on enemies.")).Value;

            On.RoR2.CharacterBody.AddTimedBuff += (orig, self, buffIndex, duration) =>
            {
                if (buffIndex == RoR2.BuffIndex.MedkitHeal)
                {
                    // Bodies without a team component keep the caller's duration.
                    if (self.teamComponent && self.teamComponent.teamIndex == RoR2.TeamIndex.Monster)
                    {
                        duration = newDuration;
                    }
                }
                // The original is always called, so only the duration argument can change.
                orig(self, buffIndex, duration);
            };
        }
    }
}
