/// <summary>
/// Which way the player faces; Gun mirrors its x offsets by it.
/// </summary>
public enum FaceDirection
{
    Left,
    Right
}
