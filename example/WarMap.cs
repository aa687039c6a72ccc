/*
 * Builds the war map scene the way the engine loads it: the UI tree whose paths the map's scripts
 * look up, the eight locations with their map icons and mission selectors, the mission panel (off
 * screen, with its description label, energy meter and the Begin button in Group_mission), and the
 * mission board (_Mission_Generator) wired to them as the scene's Inspector wires it.
 */
using UnityEngine;

public static class WarMap
{
    public const string Window = "UI_Root/Camera/Anchor/Window_Root";

    public static GameObject Child(GameObject parent, string name)
    {
        GameObject child = new GameObject(name);
        child.transform.parent = parent.transform;
        return child;
    }

    public static GameObject Path(string path)
    {
        GameObject node = null;
        foreach (string name in path.Split('/'))
        {
            Transform found = node == null ? null : node.transform.Find(name);
            GameObject root = node == null ? GameObject.Find("/" + name) : null;
            node = found != null ? found.gameObject : root != null ? root : node == null ? new GameObject(name) : Child(node, name);
        }
        return node;
    }

    public static _Mission_Generator Build()
    {
        GameObject grid = Path(Window + "/UIPanel (Clipped View)/UIGrid");
        for (int i = 4; i < 8; i++) Child(grid, "location_0" + i + "_blocker");
        GameObject panel = Path(Window + "/Panel_mission");
        panel.transform.localPosition = new Vector3(1700, 900, -20);
        UILabel descrip = Child(panel, "mission_descrip").AddComponent<UILabel>();
        energybar_meter energy = Child(panel, "energybar").AddComponent<energybar_meter>();
        for (int i = 0; i < 9; i++) energy.energybars[i] = Child(energy.gameObject, "bar_0" + i).AddComponent<UISlicedSprite>();
        energy.unlimited_label = Child(energy.gameObject, "unlimited_label");
        energy.Group_noEnergy = Child(panel, "Group_noEnergy");
        energy.Group_mission = Child(panel, "Group_mission");
        Child(energy.Group_mission, "Button_begin").AddComponent<button_mission_begin>();

        GameObject board = new GameObject("mission_generator");
        board.SetActive(false);
        _Mission_Generator generator = board.AddComponent<_Mission_Generator>();
        for (int i = 0; i < 8; i++)
        {
            GameObject location = Child(grid, "location_0" + i);
            generator.locations[i] = location;
            generator.mapicon_blue[i] = Child(location, "mapicon_blue");
            generator.mapicon_orange[i] = Child(location, "mapicon_orange");
            generator.mapicon_red[i] = Child(location, "mapicon_red");
            generator.mapicon[i] = Child(location, "mapicon");
            generator.mapicon[i].AddComponent<Animation>();
            Child(location, "Label").AddComponent<UILabel>();
            generator.location_missionselector[i] = location.AddComponent<Mission_Selector_Infinite>();
            generator.location_missionselector[i].mission_generator = generator;
            generator.location_missionselector[i].mission_panel = panel;
            generator.location_missionselector[i].mission_descrip = descrip;
        }
        generator.boss_label = Child(board, "boss_label").AddComponent<UILabel>();
        generator.boss_prefab = Child(board, "boss_prefab");
        board.SetActive(true);
        return generator;
    }
}
