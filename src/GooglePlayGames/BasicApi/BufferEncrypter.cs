/*
 * Delegate type taking a direction flag and bytes, and returning the transformed bytes.
 */
namespace GooglePlayGames.BasicApi
{
    public delegate byte[] BufferEncrypter(bool encrypt, byte[] data);
}
