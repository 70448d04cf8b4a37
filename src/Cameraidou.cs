using UnityEngine;

/// <summary>
/// Turns the Rotate transform 90 degrees about Y over rotateTime seconds each time a button is
/// pressed.
/// </summary>
public class Cameraidou : MonoBehaviour {

    [SerializeField]
    private float rotateTime;

    public Transform Rotate;

    bool FlagOnRight = false;
    bool FlagOnLeft = false;

    float timer = 0f;
    float rightorleft = 0f;

	int count = 0;

	void Update () {
	    if(FlagOnRight && !FlagOnLeft)
        {
            rotate();
        }

        if(FlagOnLeft && !FlagOnRight)
        {
            rotate();
        }
	}

    void rotate()
    {
        // The last frame turns only the share of rotateTime that is left, so each turn is 90 degrees.
        float step = Mathf.Min(Time.deltaTime, rotateTime - timer);
        timer += Time.deltaTime;
        if (step > 0)
        {
            Vector3 angle = Rotate.transform.rotation.eulerAngles;
            // Spreads 90 degrees across rotateTime. With rotateTime 0.5 and deltaTime 0.02, that
            // is 3.6 degrees per frame.
            angle += Vector3.up * rightorleft * 90 * step / rotateTime;

            if (angle.y >= 360)
            {
                angle.y = 0;
            }

            Rotate.transform.rotation = Quaternion.Euler(angle);
        }

        // The turn is over: the flags are cleared so either button can start the next one. The
        // timer keeps running, and the next press sets it back to 0.
        if (timer >= rotateTime)
        {
			count = 0;
			FlagOnRight = false;
			FlagOnLeft = false;
        }
    }

    public void OnStartButtonClickedRight()
    {
		// count blocks a new press until the current quarter turn has finished.
		if (count == 0) {
			FlagOnRight = true;
			timer = 0;
			rightorleft = -1;
			count = 1;
		}
    }

    public void OnButtonClickedLeft()
    {
		if (count == 0) {
			FlagOnLeft = true;
			timer = 0;
			rightorleft = 1;
			count = 1;
		}
    }
}
