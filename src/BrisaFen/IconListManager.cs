using System;
using System.Collections;
using System.Windows.Forms;
using System.IO;

namespace BrisaFen
{
    /// <summary>
    /// Maps each upper-cased file extension to one image index, so files sharing an extension reuse
    /// one icon.
    /// </summary>
    public class IconListManager {

		private Hashtable _extensionKeyIndexes;
		private ArrayList _imageLists;
		private IconReader.IconSize _iconSize;
		private bool _detectiveMode;

		/// <summary>
		/// Initializes a new instance of the <see cref="BrisaFen.IconListManager"/> class.
		/// </summary>
		public IconListManager(ImageList imageList, IconReader.IconSize iconSize) {
			_extensionKeyIndexes = new Hashtable();
			_imageLists = new ArrayList();
            _imageLists.Add(imageList);
            _iconSize = iconSize;
        }

		public IconListManager(ImageList smallImageList, ImageList largeImageList) {
			_extensionKeyIndexes = new Hashtable();
			_imageLists = new ArrayList();
			_imageLists.Add(smallImageList);
			_imageLists.Add(largeImageList);
			_detectiveMode = true;
		}

		private void AddExtension(string extension, int imageIndex) {
			_extensionKeyIndexes.Add( extension, imageIndex );
		}
		
		/// <summary>
		/// Gets and adds the file icon for the supplied file in the ImageList.
		/// </summary>
		/// <remarks>
		/// The index of the image in the array 
		/// of images stored in the ImageList is returned.
		/// </remarks>
		public int AddFileIcon(string filePath) {			
			if( !File.Exists( filePath ) ) {
				throw new FileNotFoundException("File does not exist");
            }
			// The last dot-separated part is the key; "a.tar.gz" gives "gz", and a path with no
			// dot uses the whole path.
			string[] extensionArray = filePath.Split('.');
			string extension = (string) extensionArray.GetValue( extensionArray.GetUpperBound(0) );
			if( _extensionKeyIndexes.ContainsKey(extension.ToUpper()) ) {
				return (int)_extensionKeyIndexes[extension.ToUpper()];
            }
			// Taken before adding, so it is the new image's index; the small and large lists stay
			// parallel and share it.
			int imageIndex = ((ImageList)_imageLists[0]).Images.Count;			
			if( _detectiveMode ) {
				((ImageList)_imageLists[0]).Images.Add( IconReader.GetFileIcon(filePath, IconReader.IconSize.Small, false) );
				((ImageList)_imageLists[1]).Images.Add( IconReader.GetFileIcon(filePath, IconReader.IconSize.Large, false) );
			} else {
				((ImageList)_imageLists[0]).Images.Add( IconReader.GetFileIcon(filePath, _iconSize, false) );
			}
			// Only reached for new keys, so Hashtable.Add never meets a duplicate.
			AddExtension( extension.ToUpper(), imageIndex );
			return imageIndex;
		}
		
		/// <summary>
		/// Clears both ArrayList and Icon ImageList.
		/// </summary>
		public void ClearLists() {
			foreach(ImageList il in _imageLists) {
                il.Images.Clear();
            }
            // Cleared with the images, or cached indexes would point past the emptied lists.
            _extensionKeyIndexes.Clear();
		}
	}
}
