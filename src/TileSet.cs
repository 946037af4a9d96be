/*
 * Drives one tile's front and back sprite renderers and its collider: setters change sprites,
 * colors, scales and collider bounds, and Lysi starts the flashing sequence that Update runs over
 * the following frames.
 */
using UnityEngine;

public class TileSet : MonoBehaviour
{
  public SpriteRenderer front;
  public SpriteRenderer back;
  private bool solved = false;
  /// <summary>
  /// xronos counts seconds since Lysi and is never reset, so a second Lysi call finds it above 1
  /// and the next frame ends the flash at once.
  /// </summary>
  private float xronos = 0.0f;

  /// <summary>
  /// After Lysi, the tile toggles between hidden and shown every 0.1 s for one second, then stops.
  /// The collider is left off at the end, so the solved tile stays unclickable.
  /// Frames landing exactly on a tenth boundary match no branch and keep the previous state.
  /// </summary>
  private void Update()
  {
    if (!this.solved)
      return;
    this.xronos += Time.deltaTime;
    if (this.xronos > 1f)
    {
      this.solved = false;
      this.gameObject.GetComponent<Collider2D>().enabled = false;
    }
    else if (this.xronos < 0.1f)
      this.Aorato();
    else if (this.xronos > 0.1f && this.xronos < 0.2f)
      this.Orato();
    else if (this.xronos > 0.2f && this.xronos < 0.3f)
      this.Aorato();
    else if (this.xronos > 0.3f && this.xronos < 0.4f)
      this.Orato();
    else if (this.xronos > 0.4f && this.xronos < 0.5f)
      this.Aorato();
    else if (this.xronos > 0.5f && this.xronos < 0.6f)
      this.Orato();
    else if (this.xronos > 0.6f && this.xronos < 0.7f)
      this.Aorato();
    else if (this.xronos > 0.7f && this.xronos < 0.8f)
      this.Orato();
    else if (this.xronos > 0.8f && this.xronos < 0.9f)
      this.Aorato();
    else if (this.xronos > 0.9f && this.xronos < 1f)
      this.Orato();
  }

  private void Lysi()
  {
    this.solved = true;
    // Turning the collider off here blocks clicks before the first frame; each Orato phase turns
    // it back on until the sequence ends.
    this.gameObject.GetComponent<Collider2D>().enabled = false;
  }

  /// <summary>
  /// Tyflo and Emfanisou touch only the front renderer, leaving the back renderer and collider
  /// unchanged.
  /// </summary>
  private void Tyflo() => this.front.enabled = false;

  private void Emfanisou() => this.front.enabled = true;

  private void Aorato()
  {
    this.gameObject.GetComponent<Collider2D>().enabled = false;
    this.front.enabled = false;
    this.back.enabled = false;
  }

  private void Orato()
  {
    this.gameObject.GetComponent<Collider2D>().enabled = true;
    this.front.enabled = true;
    this.back.enabled = true;
  }

  private void FrontSetTile(Sprite kapoio) => this.front.sprite = kapoio;

  private void BackSetTile(Sprite piso) => this.back.sprite = piso;

  private void TileColor(Color xroma) => this.front.color = xroma;

  private void BackTileColor(Color xroma) => this.back.color = xroma;

  /// <summary>
  /// The scale and position setters act on the renderers' own transforms, so the tile's root
  /// transform and collider stay as they are.
  /// </summary>
  private void SetScaleFront(Vector3 howBig) => this.front.transform.localScale = howBig;

  private void SetScaleBack(Vector3 howBig) => this.back.transform.localScale = howBig;

  private void SetPosBack(Vector3 howFar) => this.back.transform.localPosition = howFar;

  /// <summary>
  /// size takes a Vector2, so the z component of howBig is dropped, as it is for center below.
  /// </summary>
  private void SetColliderScale(Vector3 howBig)
  {
    this.gameObject.GetComponent<BoxCollider2D>().size = howBig;
  }

  private void SetColliderPos(Vector3 ekei)
  {
    this.gameObject.GetComponent<BoxCollider2D>().center = ekei;
  }
}
