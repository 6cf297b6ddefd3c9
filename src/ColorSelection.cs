/*
 * Applies a rim material chosen from BodyColorMat, using the index saved under the "Rim"
 * preference so the choice survives restarts; Start applies the stored value, and colorSelect
 * stores a new one, reapplies it and plays a click.
 */
using UnityEngine;

public class ColorSelection : MonoBehaviour
{
	public static bool IsPaintbtnOn;

	public Material[] BodyColorMat;

	private Material CurrMat;

	private Renderer renderer;

	public AudioSource sound;

	private void Start()
	{
		this.renderer = base.GetComponent<Renderer>();
		this.colorStart();
	}

	private void Update()
	{
	}

	public void colorSelect(int Num)
	{
		PlayerPrefs.SetInt("Rim", Num);
		this.colorStart();
		this.sound.Play();
	}

	public void colorStart()
	{
		// Stored indexes 0 to 4 pick the matching material; any other stored value leaves the
		// current material unchanged.
		int colorIndex = PlayerPrefs.GetInt("Rim");
		if (colorIndex == 0)
		{
			this.renderer.material = this.BodyColorMat[0];
			this.CurrMat = this.renderer.material;
		}
		if (colorIndex == 1)
		{
			this.renderer.material = this.BodyColorMat[1];
			this.CurrMat = this.renderer.material;
		}
		if (colorIndex == 2)
		{
			this.renderer.material = this.BodyColorMat[2];
			this.CurrMat = this.renderer.material;
		}
		if (colorIndex == 3)
		{
			this.renderer.material = this.BodyColorMat[3];
			this.CurrMat = this.renderer.material;
		}
		if (colorIndex == 4)
		{
			this.renderer.material = this.BodyColorMat[4];
			this.CurrMat = this.renderer.material;
		}
	}
}
