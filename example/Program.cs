/*
 * Builds a Cheats component by hand, taps alternating sides neededTaps times, opens its panel,
 * adds 100 money, then prints time scale, panel state and stored money.
 */
using UnityEngine;
using UnityEngine.UI;

Cheats cheats = new GameObject().AddComponent<Cheats>();
cheats.cheatsPanel = new GameObject();
cheats.enableCheatsPanelButton = new GameObject().AddComponent<Image>();
for (int i = 0; i < cheats.neededTaps; i++)
{
    cheats.TapEnableCheats(i % 2 == 0);
}
cheats.OpenPanel(true);
cheats.AddMoney(100);
System.Console.WriteLine($"time scale {Time.timeScale}, panel open {cheats.cheatsPanel.activeInHierarchy}, money {PlayerPrefs.GetInt("Money")}");
