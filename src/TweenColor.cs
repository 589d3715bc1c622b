/*
 * Animates the colour of one target, chosen as the first non-null one from Image, Sprite and Text,
 * by sampling ColorSequence at the ratio. With AlphaOnly, the colour recorded in Setup is passed
 * to Tools.colorfromalpha together with only the gradient's alpha.
 */
using UnityEngine;
using UnityEngine.UI;

public class TweenColor : Tween {
	public Gradient ColorSequence;
	public Image Image;
	public SpriteRenderer Sprite;
	public Text Text;

	public bool AlphaOnly;

	Color origcolor;

	/// <summary>
	/// Records the colour of the same target that SetCurrentState will change, using the same
	/// priority order.
	/// </summary>
	protected override void Setup (){
		if(Image !=null){
			origcolor = Image.color;
			return;
		}
		if(Sprite !=null){
			origcolor = Sprite.color;
			return;
		}
		if(Text !=null){
			origcolor = Text.color;
			return;
		}
	}

	protected override void SetCurrentState (float ratio){
		if(Image !=null){
			Image.color = DetermineColor(ratio);
			return;
		}
		if(Sprite !=null){
			Sprite.color = DetermineColor(ratio);
			return;
		}
		if(Text !=null){
			Text.color = DetermineColor(ratio);
			return;
		}
	}

	Color DetermineColor(float ratio){
		// For example, at ratio 0.5, AlphaOnly passes origcolor and the alpha of the gradient's
		// midpoint colour.
		if(AlphaOnly)
			return Tools.colorfromalpha(origcolor,ColorSequence.Evaluate(ratio).a);
		else
			return ColorSequence.Evaluate(ratio);
	}
}
