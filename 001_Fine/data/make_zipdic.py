#!/usr/bin/env python3
# Writes MsZip.Dic, the postal-code dictionary that FenviVan.ZipDic (004_FenviVan/src/ZipDic.cs) reads,
# with a few real Japanese postal codes. Run: python3 make_zipdic.py  (writes MsZip.Dic beside this script)
# Layout, little-endian, names Shift_JIS with a length byte (ushort for aza names), zip codes 3 bytes:
#   header: 4 bytes, FileID 8 bytes, 16 int32 (version, count/size of ken, gun, city, town, aza, bil, kai, max town size)
#   ken:  code, minzip, maxzip, 3 bytes, city count (u16), kana, name
#   gun:  kana, name                          (cities point at a gun by its offset in this block)
#   city: code (u16), zip, minzip, maxzip, gun offset (u16, FFFF none), town offset (3), town size (u16),
#         town count (u16), 2 x u16, kana, name
#   town: zip, kind (0: no aza), u16, aza count, kana, name
# GetKenRec indexes prefectures by code, so all 47 are written in code order; only a few have cities.
import os
import struct

KEN = ("北海道 青森県 岩手県 宮城県 秋田県 山形県 福島県 茨城県 栃木県 群馬県 埼玉県 千葉県 東京都 神奈川県 "
       "新潟県 富山県 石川県 福井県 山梨県 長野県 岐阜県 静岡県 愛知県 三重県 滋賀県 京都府 大阪府 兵庫県 奈良県 "
       "和歌山県 鳥取県 島根県 岡山県 広島県 山口県 徳島県 香川県 愛媛県 高知県 福岡県 佐賀県 長崎県 熊本県 "
       "大分県 宮崎県 鹿児島県 沖縄県").split()

# (city code, gun name or None, city name, zip of the city itself, [(zip, town name)])
CITIES = [
    (1101, None, "札幌市中央区", 600000, [(600001, "北一条西"), (600042, "大通西")]),
    (4101, None, "仙台市青葉区", 9800000, [(9800021, "中央")]),
    (13101, None, "千代田区", 1000000, [(1000001, "千代田"), (1000014, "永田町"), (1010021, "外神田")]),
    (14104, None, "横浜市中区", 2310000, [(2310023, "山下町")]),
    (20321, "北佐久郡", "軽井沢町", 3890100, [(3890102, "軽井沢")]),
    (23106, None, "名古屋市中区", 4600000, [(4600008, "栄")]),
    (27127, None, "大阪市北区", 5300000, [(5300001, "梅田")]),
    (40132, None, "福岡市博多区", 8120000, [(8120011, "博多駅前")]),
]


def sjis(s):
    return s.encode("cp932")


def zip3(z):
    return struct.pack("<I", z)[:3]


def name(s):
    b = sjis(s)
    return bytes([len(b)]) + b


gun_block, gun_pos = b"", {}
for _, gun, _, _, _ in CITIES:
    if gun and gun not in gun_pos:
        gun_pos[gun] = len(gun_block)
        gun_block += bytes([0]) + name(gun)

town_block, city_block, max_town = b"", b"", 0
for code, gun, city, czip, towns in CITIES:
    tb = b"".join(zip3(z) + bytes([0]) + struct.pack("<H", 0) + bytes([0, 0]) + name(t) for z, t in towns)
    zips = [czip] + [z for z, _ in towns]
    city_block += (struct.pack("<H", code) + zip3(czip) + zip3(min(zips)) + zip3(max(zips))
                   + struct.pack("<H", gun_pos[gun] if gun else 0xFFFF) + zip3(len(town_block))
                   + struct.pack("<HHHH", len(tb), len(towns), 0, 0) + bytes([0]) + name(city))
    town_block += tb
    max_town = max(max_town, len(tb))

ken_block = b""
for i, ken in enumerate(KEN, 1):
    mine = [c for c in CITIES if c[0] // 1000 == i]
    zips = [z for c in mine for z in [c[3]] + [t[0] for t in c[4]]] or [0]
    ken_block += (bytes([i]) + zip3(min(zips)) + zip3(max(zips)) + bytes(3)
                  + struct.pack("<H", len(mine)) + bytes([0]) + name(ken))

counts = [len(KEN), len(ken_block), len(gun_pos), len(gun_block), len(CITIES), len(city_block),
          sum(len(c[4]) for c in CITIES), len(town_block), 0, 0, 0, 0, 0, 0]
header = bytes(4) + b"ZIPDIC01" + struct.pack("<16i", 1, *counts, max_town)
with open(os.path.join(os.path.dirname(os.path.abspath(__file__)), "MsZip.Dic"), "wb") as f:
    f.write(header + ken_block + gun_block + city_block + town_block)
