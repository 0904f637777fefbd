/// <summary>
/// Shows or hides its game object by conditions set in the inspector. atstart is checked once in
/// Start, and inupdate on each tick of fake, which Start runs every 0.1 s. The checks look at level
/// time, x position, easy.me.isfinish or GameManager.me.pow. Except for the time checks, they can
/// only turn the object off.
/// </summary>
public class Sactive : UnityEngine.MonoBehaviour
{
    /// <summary>
    /// rand, life and nothing have no checks in either method, so they leave the object as it is.
    /// </summary>
    public enum Do { time, Distance, rand, isfinish,pow,life, nothing }
    public Do atstart;
    public Do inupdate;
    private void Start()
    {
        InvokeRepeating("fake", 0.1f, 0.1f);
        if (atstart == Do.time)
        {
            // An object that starts at 3 s of level time begins hidden, and one that starts at 1 s
            // is shown.
            if (UnityEngine.Time.timeSinceLevelLoad > 2.5f)
            {
                this.gameObject.SetActive(false);
            }
            else { this.gameObject.SetActive(true); }
        }
        else if(atstart==Do.Distance)
        {
            // This uses the x relative to the parent, unlike the world x used in fake: -5 hides
            // the object and -12 keeps it.
            if(this.transform.localPosition.x > -10)
            {
                this.gameObject.SetActive(false);
            }
        }


		else if(atstart==Do.isfinish)
		{
            if (easy.me.isfinish)
                this.gameObject.SetActive(false);       
        }
        else if (atstart == Do.pow)
        {
            if (GameManager.me.pow == 0)
                this.gameObject.SetActive(false);
        }
        else if (atstart == Do.life) { }
    }
    private void fake()
    {
        // Ticks branch on inupdate. With time, the object is hidden before 0.5 s and shown
        // after it: hidden at 0.3 s, shown at 0.6 s.
        if (inupdate == Do.time)
        {
            if (UnityEngine.Time.timeSinceLevelLoad > 0.5f)
            {
                this.gameObject.SetActive(true);
            }
            else { this.gameObject.SetActive(false); }
        }
        else if (inupdate == Do.Distance)
        {
           
            if (this.transform.position.x <50 )
            {
                this.gameObject.SetActive(false);
            }
        }
        else if (inupdate == Do.isfinish)
        {
            if (easy.me.isfinish)
                this.gameObject.SetActive(false);
        }
        else if (inupdate == Do.pow)
        {
            if (GameManager.me.pow == 0)
                this.gameObject.SetActive(false);
        }
        else if (inupdate == Do.life) { }
    }

}
