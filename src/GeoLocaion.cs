/*
 * Computes great-circle distance between two points with the haversine formula, and screens a
 * coordinate pair for plausibility.
 */
using System;

namespace HomePatrol_Sentinel
{
    static class GeoLocaion
    {
        // distance
        internal static double Distance( double lat1, double lon1, double lat2, double lon2 )
        {
            // R is the mean Earth radius in km, and the result is turned into miles, so points one
            // degree of latitude apart give about 111.19 km, or about 69.09 miles.
            double R = 6371; // km
            double dLat = ( lat2 - lat1 ) * Math.PI / 180;
            double dLon = ( lon2 - lon1 ) * Math.PI / 180;
            lat1 = lat1 * Math.PI / 180;
            lat2 = lat2 * Math.PI / 180;

            double a = Math.Sin( dLat / 2 ) * Math.Sin( dLat / 2 ) +
                       Math.Cos( lat1 ) * Math.Cos( lat2 ) * 
                       Math.Sin( dLon / 2 ) * Math.Sin( dLon / 2 );
            double c = 2 * Math.Atan2( Math.Sqrt( a ), Math.Sqrt( 1 - a ) );
            double dDistance = R * c / 1.609344; //( 1.609344 ) is mile 1 mile = 1.609344km        
            return ( dDistance );
        }
        internal static double Distance( decimal lat1, decimal lon1, decimal lat2, decimal lon2 )
        {
            // Decimal coordinates are converted to double and passed on unchanged.
            return ( GeoLocaion.Distance(
                (double)lat1,
                (double)lon1,
                (double)lat2,
                (double)lon2 ) );
        }
        public static bool IsValidated( decimal lat1, decimal lon1, decimal range )
        {
            lat1    = Math.Abs( lat1 );
            lon1    = Math.Abs( lon1 );
            range   = Math.Abs( range );

            // Rejects points within 0.0001 degree of both zero latitude and zero longitude, and
            // absolute latitudes above 90 or longitudes above 180; signs are dropped first, so -91
            // fails just as 91 does.
            if( ( lat1 < 0.0001M )
            &&  ( lon1 < 0.0001M ) )
            {
                return ( false );
            }
            if( lat1 > 90 )
            {
                return ( false );
            }
            if( lon1 > 180 )
            {
                return ( false );
            }
            return ( true );
        }
    }
}
