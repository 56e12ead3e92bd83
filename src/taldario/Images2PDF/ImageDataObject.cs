/*
 * Pairs a file name with its size and a frame index; the constructor sets all three public,
 * writable fields.
 */
namespace taldario.Images2PDF
{
    class ImageDataObject
    {
        public string fileName = "";
        public long fileSize;
        public int frameIndex;

        public ImageDataObject(string fileName, long fileSize, int frameIndex)
        {
            this.fileName = fileName;
            this.fileSize = fileSize;
            this.frameIndex = frameIndex;
        }
    }
}
