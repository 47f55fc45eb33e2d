using System.Windows;
using FluidKit.Showcase.ElementFlow;
using RalmeVia;

namespace StockCarousel
{
    /// <summary>
    /// The stock-type carousel: RalmeVia's carousel over the five stock type images, with the
    /// selection read and set as a stock type id (1 cylinder, 2 tube, 3 block, 4 polygon, 5 solid
    /// model; image i - 1 shows type i).
    /// </summary>
    public class ucCarousel : Carousel
    {
        private const int StockTypesCount = 5;

        private bool _ImagesLoaded;
        private int _PendingTypeId = 3;

        public ucCarousel()
        {
            // Registered before any handler the window's markup adds, so the images are loaded
            // before the window sets the selection in its own Loaded handler.
            Loaded += ucCarousel_Loaded;
        }

        /// <summary>
        /// Before the images are loaded the value is kept and applied once they are.
        /// </summary>
        public int SelectedTypeId
        {
            get { return _ImagesLoaded ? SelectedImageIndex + 1 : _PendingTypeId; }
            set
            {
                if (_ImagesLoaded)
                    SelectedImageIndex = value - 1;
                else
                    _PendingTypeId = value;
            }
        }

        private void ucCarousel_Loaded(object sender, RoutedEventArgs e)
        {
            if (_ImagesLoaded)
                return;

            StringCollection images = new StringCollection();
            for (int id = 1; id <= StockTypesCount; id++)
                images.Add(string.Format("pack://application:,,,/StockManager;component/StockImages/StockType_{0}.png", id));
            LoadControl(images);

            _ImagesLoaded = true;
            SelectedImageIndex = _PendingTypeId - 1;
        }
    }
}
