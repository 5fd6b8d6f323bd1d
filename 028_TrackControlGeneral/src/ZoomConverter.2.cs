/*
 * Maps zoom levels 5–17 to scales and back, doubling each level down: 17→3063.521, 5→12548182.016.
 * ToGMap(6127.042) floors 17−1=16.
 */
namespace TrackControl.General
{
    using System;

    public static class ZoomConverter
    {
        public static double ToUkrGIS( int scale )
        {
            scale = Math.Max( scale, 5 );
            scale = Math.Min( scale, 17 );

            return 3063.521 * Math.Exp( ( 17 - scale ) * Math.Log( 2 ) );
        }

        public static int ToGMap( double scale )
        {
            scale = Math.Max( scale, 3063.521 );
            scale = Math.Min( scale, 12548182.016 );

            return Convert.ToInt32( Math.Floor( 17 - Math.Log( scale / 3063.521, 2 ) ) );
        }
    }
}
