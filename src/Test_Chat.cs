/*
 * Drives a ChatScrollView for testing: Start gives it two items of heights 150 and 160, sets an
 * empty per-item callback, and each click on btnAdd appends an item of height 160.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using LuaFramework;
using Delegates = LuaFramework.Delegates;

public class Test_Chat : MonoBehaviour
{
    [SerializeField]
    private ChatScrollView scroll;
    public GameObject btnAdd;
    public int num = 2;
    // Use this for initialization
    void Start()
    {
        List<int> heights = new List<int>();
        for (int i = 0; i < 2; i++)
        {
            heights.Add(150 + i * 10);
        }
        scroll.Init(heights);
        scroll.InitItemCallBack = new Delegates.NotifierGOInt(InitBack);
        EventTriggerListener.Get(btnAdd).onClick = ClickButton;
    }

    void InitBack(GameObject go, int index)
    {
    }

    void ClickButton(GameObject go)
    {
        // The listener passes the clicked object, so only btnAdd adds an item.
        if (go == btnAdd)
        {
            scroll.Add(160);
        }
    }
}
