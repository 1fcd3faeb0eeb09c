#!/usr/bin/env python3
"""Writes the built-in maps: small VXF files where each area is a square on a grid carrying its
real id and name (states by postal code, counties by FIPS code, countries by ISO 3166 alpha-2
code, continents by a short code). Run from this folder: python3 make_maps.py"""
import struct

WEST = [("AK", "Alaska"), ("AZ", "Arizona"), ("CA", "California"), ("CO", "Colorado"), ("HI", "Hawaii"),
        ("ID", "Idaho"), ("MT", "Montana"), ("NV", "Nevada"), ("NM", "New Mexico"), ("OR", "Oregon"),
        ("UT", "Utah"), ("WA", "Washington"), ("WY", "Wyoming")]
MIDWEST = [("IL", "Illinois"), ("IN", "Indiana"), ("IA", "Iowa"), ("KS", "Kansas"), ("MI", "Michigan"),
           ("MN", "Minnesota"), ("MO", "Missouri"), ("NE", "Nebraska"), ("ND", "North Dakota"), ("OH", "Ohio"),
           ("SD", "South Dakota"), ("WI", "Wisconsin")]
NORTHEAST = [("CT", "Connecticut"), ("ME", "Maine"), ("MA", "Massachusetts"), ("NH", "New Hampshire"),
             ("NJ", "New Jersey"), ("NY", "New York"), ("PA", "Pennsylvania"), ("RI", "Rhode Island"), ("VT", "Vermont")]
SOUTH = [("AL", "Alabama"), ("AR", "Arkansas"), ("DE", "Delaware"), ("DC", "District of Columbia"), ("FL", "Florida"),
         ("GA", "Georgia"), ("KY", "Kentucky"), ("LA", "Louisiana"), ("MD", "Maryland"), ("MS", "Mississippi"),
         ("NC", "North Carolina"), ("OK", "Oklahoma"), ("SC", "South Carolina"), ("TN", "Tennessee"), ("TX", "Texas"),
         ("VA", "Virginia"), ("WV", "West Virginia")]
EAST = [s for s in MIDWEST + NORTHEAST + SOUTH if s[0] in ("IL", "IN", "MI", "OH", "WI")] + NORTHEAST + SOUTH
C_WEST = [("06037", "Los Angeles"), ("06073", "San Diego"), ("53033", "King"), ("41051", "Multnomah"),
          ("04013", "Maricopa"), ("08031", "Denver")]
C_MIDWEST = [("17031", "Cook"), ("26163", "Wayne"), ("27053", "Hennepin"), ("29510", "St. Louis city"),
             ("39035", "Cuyahoga"), ("55079", "Milwaukee"), ("18097", "Marion"), ("20173", "Sedgwick")]
C_NORTHEAST = [("36061", "New York"), ("25025", "Suffolk"), ("42101", "Philadelphia"), ("09003", "Hartford"),
               ("34013", "Essex")]
C_SOUTH = [("48201", "Harris"), ("12086", "Miami-Dade"), ("13121", "Fulton"), ("47157", "Shelby"),
           ("22071", "Orleans")]
CONTINENTS = [("AF", "Africa"), ("AS", "Asia"), ("EU", "Europe"), ("NA", "North America"),
              ("SA", "South America"), ("OC", "Oceania")]
COUNTRIES = [("DZ", "Algeria"), ("EG", "Egypt"), ("NG", "Nigeria"), ("KE", "Kenya"), ("ZA", "South Africa"),
             ("CN", "China"), ("IN", "India"), ("JP", "Japan"), ("ID", "Indonesia"),
             ("FR", "France"), ("DE", "Germany"), ("ES", "Spain"), ("IT", "Italy"), ("GB", "United Kingdom"),
             ("US", "United States"), ("CA", "Canada"), ("MX", "Mexico"),
             ("BR", "Brazil"), ("AR", "Argentina"), ("CO", "Colombia"),
             ("AU", "Australia"), ("NZ", "New Zealand")]


def record(kind, payload):
    return struct.pack("<hhi", kind, 0, len(payload) + 8) + payload


def text(kind, s):
    return record(kind, s.encode("latin-1") + b"\0")


def vxf(path, areas, left, bottom, cell):
    """areas on a grid of 10 columns from (left, bottom), each a closed square of side cell."""
    cols = min(10, len(areas))
    rows = (len(areas) + cols - 1) // cols
    out = b"VXF\0\0\1" + struct.pack("<ih", 0, 0)
    out += record(1, struct.pack("<ffhhB3x", 0, 0, 1, 0, 0))
    out += record(2, b"\0" + struct.pack("<i4d", 0, left, bottom, left + cols * cell, bottom + rows * cell))
    for n, (ident, name) in enumerate(areas):
        x, y = left + (n % cols) * cell, bottom + (n // cols) * cell
        pts = [(x, y), (x + cell, y), (x + cell, y + cell), (x, y + cell), (x, y)]
        out += record(4098, struct.pack("<ii", n, len(pts)) + b"".join(struct.pack("<2d", *p) for p in pts))
        out += text(8242, ident) + text(8241, name)
    out += record(-1, b"")
    open(path + ".vxf", "wb").write(out)


USA = (-125.0, 25.0, 5.0)
vxf("USA_states", WEST + MIDWEST + NORTHEAST + SOUTH, *USA)
vxf("USA_states_cart_east", EAST, -90.0, 25.0, 2.0)
vxf("USA_west_states", WEST, *USA)
vxf("USA_midwest_states", MIDWEST, *USA)
vxf("USA_northeast_states", NORTHEAST, *USA)
vxf("USA_south_states", SOUTH, *USA)
vxf("USA_counties", C_WEST + C_MIDWEST + C_NORTHEAST + C_SOUTH, *USA)
vxf("USA_west_counties", C_WEST, *USA)
vxf("USA_midwest_counties", C_MIDWEST, *USA)
vxf("USA_northeast_counties", C_NORTHEAST, *USA)
vxf("USA_south_counties", C_SOUTH, *USA)
vxf("USA", [("US", "United States")], -125.0, 25.0, 60.0)
vxf("USA_west", [("WEST", "West")], -125.0, 25.0, 20.0)
vxf("USA_midwest", [("MIDWEST", "Midwest")], -105.0, 35.0, 20.0)
vxf("USA_northeast", [("NORTHEAST", "Northeast")], -80.0, 38.0, 15.0)
vxf("USA_south", [("SOUTH", "South")], -105.0, 25.0, 30.0)
vxf("WorldContinents", CONTINENTS, -180.0, -60.0, 30.0)
vxf("WorldCountries", COUNTRIES, -180.0, -60.0, 30.0)
vxf("World", [("WORLD", "World")], -180.0, -90.0, 180.0)
