/*
 * Holds a row's integer Id and the FileSrc string of a photo.
 */
namespace WindApi.Models
{
    public class App_CameraPhotos
    {
        public int Id { get; set; }
        public string FileSrc { get; set; }
    }
}
