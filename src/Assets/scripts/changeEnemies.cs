/*
 * Runs on each of the opponent-count icons named menu_enemy_1 to menu_enemy_7 and highlights the
 * icon that matches GameManager.sel_enemies. Start finds all seven icons and marks the current
 * choice. Hover swaps a non-selected icon between its _on and _off images. A click resets all
 * icons, marks the clicked one, stores the count in GameManager and PlayerPrefs, and messages the
 * other icons. Textures are loaded by name with Resources.Load, built as "menu_enemy_" plus a
 * number plus a suffix.
 */
using UnityEngine;
using System;
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityScript.Lang;

[Serializable]
public class changeEnemies : MonoBehaviour
{
    private Texture myTexture;

    /// <summary>
    /// Per-instance table of the seven icon objects at indices 1 to 7, so each index equals the
    /// opponent count it stands for.
    /// </summary>
    private UnityScript.Lang.Array enemies = new UnityScript.Lang.Array();

    public void Start()
    {
        enemies[1] = GameObject.Find("menu_enemy_1");
        enemies[2] = GameObject.Find("menu_enemy_2");
        enemies[3] = GameObject.Find("menu_enemy_3");
        enemies[4] = GameObject.Find("menu_enemy_4");
        enemies[5] = GameObject.Find("menu_enemy_5");
        enemies[6] = GameObject.Find("menu_enemy_6");
        enemies[7] = GameObject.Find("menu_enemy_7");
        // With sel_enemies 3, this loads "menu_enemy_3_sel" and applies it to enemies[3].
        myTexture = (Texture)Resources.Load(RuntimeServices.op_Addition(RuntimeServices.op_Addition("menu_enemy_", GameManager.sel_enemies), "_sel"), typeof(Texture2D));
        object enemy = enemies[GameManager.sel_enemies];
        object enemyGuiTexture = RuntimeServices.GetProperty(enemy, "guiTexture");
        RuntimeServices.SetProperty(enemyGuiTexture, "texture", myTexture);
        UnityRuntimeServices.PropagateValueTypeChanges(new UnityRuntimeServices.ValueTypeChange[] { new UnityRuntimeServices.MemberValueTypeChange(enemy, "guiTexture", enemyGuiTexture) });
    }

    public void OnMouseOver()
    {
        // The selected icon keeps its _sel image, so hover effects apply only to the others; the
        // name is compared with "menu_enemy_" plus the current count.
        if (name != RuntimeServices.op_Addition("menu_enemy_", GameManager.sel_enemies))

        {
            // Index 11 is the first character after "menu_enemy_", so "menu_enemy_5" yields "5";
            // only one character is taken, which covers 1 to 7.
            object numOfEnemy = name.Substring(11, 1);
            myTexture = (Texture)Resources.Load(RuntimeServices.op_Addition(RuntimeServices.op_Addition("menu_enemy_", numOfEnemy), "_on"), typeof(Texture2D));
            this.guiTexture.texture = myTexture;
        }
    }

    /// <summary>
    /// Restores the _off image when the pointer leaves a non-selected icon; the selected icon keeps
    /// its _sel image.
    /// </summary>
    public void OnMouseExit()
    {
        if (name != RuntimeServices.op_Addition("menu_enemy_", GameManager.sel_enemies))

        {
            object numOfEnemy = name.Substring(11, 1);
            myTexture = (Texture)Resources.Load(RuntimeServices.op_Addition(RuntimeServices.op_Addition("menu_enemy_", numOfEnemy), "_off"), typeof(Texture2D));
            this.guiTexture.texture = myTexture;
        }
    }

    public void OnMouseDown()
    {
        // Every icon is first reset to its _off image, so the earlier selection loses its
        // highlight before the new one is set.
        for (int i = 1; i < 8; i++)
        {
            // The loop runs over 1..7, the filled slots of enemies; with i = 4 the loaded image is
            // "menu_enemy_4_off".
            myTexture = (Texture)Resources.Load(RuntimeServices.op_Addition(RuntimeServices.op_Addition("menu_enemy_", i), "_off"), typeof(Texture2D));
            object enemy = enemies[i];
            object enemyGuiTexture = RuntimeServices.GetProperty(enemy, "guiTexture");
            RuntimeServices.SetProperty(enemyGuiTexture, "texture", myTexture);
            UnityRuntimeServices.PropagateValueTypeChanges(new UnityRuntimeServices.ValueTypeChange[] { new UnityRuntimeServices.MemberValueTypeChange(enemy, "guiTexture", enemyGuiTexture) });
        }
        var clickedName = name;
        // If the name matches none of the seven, every icon stays off and sel_enemies is
        // unchanged.
        if (clickedName == "menu_enemy_1")
        {
            myTexture = (Texture)Resources.Load("menu_enemy_1_sel", typeof(Texture2D));
            object enemy = enemies[1];
            object enemyGuiTexture = RuntimeServices.GetProperty(enemy, "guiTexture");
            RuntimeServices.SetProperty(enemyGuiTexture, "texture", myTexture);
            UnityRuntimeServices.PropagateValueTypeChanges(new UnityRuntimeServices.ValueTypeChange[] { new UnityRuntimeServices.MemberValueTypeChange(enemy, "guiTexture", enemyGuiTexture) });
            GameManager.sel_enemies = 1;
        }
        else if (clickedName == "menu_enemy_2")
        {
            myTexture = (Texture)Resources.Load("menu_enemy_2_sel", typeof(Texture2D));
            object enemy = enemies[2];
            object enemyGuiTexture = RuntimeServices.GetProperty(enemy, "guiTexture");
            RuntimeServices.SetProperty(enemyGuiTexture, "texture", myTexture);
            UnityRuntimeServices.PropagateValueTypeChanges(new UnityRuntimeServices.ValueTypeChange[] { new UnityRuntimeServices.MemberValueTypeChange(enemy, "guiTexture", enemyGuiTexture) });
            GameManager.sel_enemies = 2;
        }
        else if (clickedName == "menu_enemy_3")
        {
            myTexture = (Texture)Resources.Load("menu_enemy_3_sel", typeof(Texture2D));
            object enemy = enemies[3];
            object enemyGuiTexture = RuntimeServices.GetProperty(enemy, "guiTexture");
            RuntimeServices.SetProperty(enemyGuiTexture, "texture", myTexture);
            UnityRuntimeServices.PropagateValueTypeChanges(new UnityRuntimeServices.ValueTypeChange[] { new UnityRuntimeServices.MemberValueTypeChange(enemy, "guiTexture", enemyGuiTexture) });
            GameManager.sel_enemies = 3;
        }
        else if (clickedName == "menu_enemy_4")
        {
            myTexture = (Texture)Resources.Load("menu_enemy_4_sel", typeof(Texture2D));
            object enemy = enemies[4];
            object enemyGuiTexture = RuntimeServices.GetProperty(enemy, "guiTexture");
            RuntimeServices.SetProperty(enemyGuiTexture, "texture", myTexture);
            UnityRuntimeServices.PropagateValueTypeChanges(new UnityRuntimeServices.ValueTypeChange[] { new UnityRuntimeServices.MemberValueTypeChange(enemy, "guiTexture", enemyGuiTexture) });
            GameManager.sel_enemies = 4;
        }
        else if (clickedName == "menu_enemy_5")
        {
            myTexture = (Texture)Resources.Load("menu_enemy_5_sel", typeof(Texture2D));
            object enemy = enemies[5];
            object enemyGuiTexture = RuntimeServices.GetProperty(enemy, "guiTexture");
            RuntimeServices.SetProperty(enemyGuiTexture, "texture", myTexture);
            UnityRuntimeServices.PropagateValueTypeChanges(new UnityRuntimeServices.ValueTypeChange[] { new UnityRuntimeServices.MemberValueTypeChange(enemy, "guiTexture", enemyGuiTexture) });
            GameManager.sel_enemies = 5;
        }
        else if (clickedName == "menu_enemy_6")
        {
            myTexture = (Texture)Resources.Load("menu_enemy_6_sel", typeof(Texture2D));
            object enemy = enemies[6];
            object enemyGuiTexture = RuntimeServices.GetProperty(enemy, "guiTexture");
            RuntimeServices.SetProperty(enemyGuiTexture, "texture", myTexture);
            UnityRuntimeServices.PropagateValueTypeChanges(new UnityRuntimeServices.ValueTypeChange[] { new UnityRuntimeServices.MemberValueTypeChange(enemy, "guiTexture", enemyGuiTexture) });
            GameManager.sel_enemies = 6;
        }
        else if (clickedName == "menu_enemy_7")
        {
            myTexture = (Texture)Resources.Load("menu_enemy_7_sel", typeof(Texture2D));
            object enemy = enemies[7];
            object enemyGuiTexture = RuntimeServices.GetProperty(enemy, "guiTexture");
            RuntimeServices.SetProperty(enemyGuiTexture, "texture", myTexture);
            UnityRuntimeServices.PropagateValueTypeChanges(new UnityRuntimeServices.ValueTypeChange[] { new UnityRuntimeServices.MemberValueTypeChange(enemy, "guiTexture", enemyGuiTexture) });
            GameManager.sel_enemies = 7;
        }
        // Saved after the chain, so the stored count is the one just selected, or the previous one
        // if no name matched.
        PlayerPrefs.SetInt("Number Of Opponents", GameManager.sel_enemies);
        for (int i = 1; i < 8; i++)
        {
            // Each other icon receives setVariable with the new count through SendMessage; the
            // clicked icon is skipped because its own handler has already set the count.
            if ((i != GameManager.sel_enemies))

            {
                UnityRuntimeServices.Invoke(enemies[i], "SendMessage", new object[] {"setVariable", GameManager.sel_enemies}, typeof(MonoBehaviour));
            }
        }
        // The click sound plays last, after the selection is saved and sent to the other icons.
        if (GameManager.instance.can_sfx())

        {
            this.audio.Play();
        }
    }

    /// <summary>
    /// Receives the count sent through SendMessage and unboxes it as an int into the shared
    /// GameManager.sel_enemies.
    /// </summary>
    public void setVariable(object i)
    {
        GameManager.sel_enemies = RuntimeServices.UnboxInt32(i);
    }

    public void Main()
    {
    }
}
