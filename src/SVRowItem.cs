/*
 * Shows a row of grid cells whose children are named "1", "2" and so on, and reports clicks on
 * them. Setting showNum activates the children up to that number and hides the rest.
 * AddGridClickListener gives each shown child a Button whose click sends the child's GameObject
 * and then this row's index with the child's number.
 */
using static LuaFramework.Delegates;
using UnityEngine;
using UnityEngine.UI;

public class SVRowItem : MonoBehaviour {

    private int _showNum;

    public int showNum
    {
        get { return _showNum; }
        // The setter always reruns ShowGrids, so assigning an unchanged value still reapplies
        // visibility.
        set { _showNum = value; ShowGrids(); }
    }

    public NotifierIntInt itemClickCallback;
    public NotifierObject itemClickGrid;

    public int rowIndex;


    private void ShowGrids()
    {
        int childCount = transform.childCount;
        Transform childTF;
        // Children are found by name, not by sibling order. With five children and showNum 3,
        // children "1" to "3" become active and "4" and "5" inactive.
        for (int i = 1; i <= childCount; i++)
        {
             childTF = transform.Find(i.ToString());
            if (childTF != null)
            {
                childTF.gameObject.SetActive(i <= showNum);
            }
        }
    }

    public void AddGridClickListener()
    {
        for (int i = 1; i <= showNum; i++)
        {
            Transform item = transform.Find(i.ToString());
            if (item != null)
            {
                Button button = item.gameObject.GetComponent<Button>();
                if (button == null)
                {
                    button = item.gameObject.AddComponent<Button>();
                }
                // Clearing first keeps a recycled row from firing twice after it is set up again.
                button.onClick.RemoveAllListeners();
                button.onClick.AddListener(() =>
                {
                    // Both delegates are read at click time, so callbacks assigned after this
                    // method runs are the ones used. The grid number comes from the child's name.
                    itemClickGrid(item.gameObject);
                    itemClickCallback(rowIndex, int.Parse(item.name));
                });
            }
        }
    }

    private void OnDestroy()
    {
        int childCount = transform.childCount;
        Transform childTF;
        for (int i = 1; i <= childCount; i++)
        {
            // Listeners are removed using the same naming rule as ShowGrids.
            childTF = transform.Find(i.ToString());
            if (childTF != null)
            {
                Button button = childTF.gameObject.GetComponent<Button>();
                if (button != null)
                {
                    button.onClick.RemoveAllListeners();
                }
            }
        }
        itemClickCallback = null;
    }
}
