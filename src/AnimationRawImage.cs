/*
 * Plays a sprite-sheet animation on a RawImage by sliding its uvRect over a grid of hCount by
 * vCount cells. Awake sizes the rect to one cell and shows frame 0; Update then steps curFrame
 * forward or backward once per 1/FPS seconds, wrapping when loop is set and stopping at either end
 * otherwise. The public controls only change the isPlaying, foward and curFrame state that Update
 * reads.
 */
using UnityEngine;
using UnityEngine.UI;

[RequireComponent(typeof(RawImage))]
public class AnimationRawImage : MonoBehaviour {

    private RawImage rawImage;

	public float FPS = 5;
	public bool foward = true;
	private int curFrame = 0;
	private float delta = 0;
	private bool isPlaying = false;
    private Rect uvRect;

	public bool autoPlay = false;
    public bool loop = false;

    public int hCount;         //水平多少帧
    public int vCount;         //垂直多少帧
    public int frameCount;      //帧数

    void Awake()
    {
        rawImage = GetComponent<RawImage>();
        if (frameCount == 0)
        {
            // A zero frameCount means the whole grid, e.g. 4 by 2 gives 8 frames; a set value lets
            // a sheet end with empty cells.
            frameCount = hCount * vCount;
        }

        uvRect = new Rect();
        uvRect.width = 1f / hCount;
        uvRect.height = 1f / vCount;

        SetFrame(0);
    }

    void Start()
	{
		if(autoPlay)
		{
			Play ();
		}
		else
		{
			isPlaying = false;
		}	
	}

	private void SetFrame(int frame)
	{
		// Frames run left to right, then row by row: with hCount 4 and vCount 4, frame 6 gives row
		// 1, column 2, so x 0.5 and y 0.25.
		int row = frame / hCount;
        int column = frame % hCount;
        uvRect.x = uvRect.width * column;
        uvRect.y = uvRect.height * row;
        rawImage.uvRect = uvRect;
	}

	public void Play()
	{
		isPlaying = true;
		foward = true;
	}

	public void PlayReverse()
	{
		isPlaying = true;
		foward = false;
	}

	// Update is called once per frame
	void Update () 
	{
        if (!isPlaying || frameCount == 0)
            return;

        delta += Time.deltaTime;
		if (delta > 1f / FPS)
        {
			// Resetting rather than subtracting drops the leftover time, so frames can come
			// slightly slower than FPS.
			delta = 0;
			if (foward)
			{
				curFrame++;
			}
			else
			{
				curFrame--;
			}
			if (curFrame >= frameCount) 
			{
                if (loop)
                {
                    curFrame = 0;
                }
				else
				{
                    isPlaying = false;
                    return;
                }		
			}
			else if (curFrame < 0) 
			{
                if (loop)
                {
                    curFrame = frameCount - 1;
                }
				else
				{
                    isPlaying = false;
                    return;
                }			
			}

            SetFrame(curFrame);
        }
	}

	public void Pause()
	{
		isPlaying = false;
	}

	public void Resume()
	{
		if (!isPlaying) 
		{
            isPlaying = true;
		}
	}

	public void Stop()
	{
		curFrame = 0;
		SetFrame(curFrame);
		isPlaying = false;
	}

	public void Rewind()
	{
		curFrame = 0;
		SetFrame(curFrame);
		Play();
	}
}
