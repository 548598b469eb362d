#!/usr/bin/env python3
"""Writes LTA_Data_2020.bin, the synthetic cohort life tables that VALNODEX.Data.LoadData(2020) reads.

No published table is used. Mortality follows a Gompertz-Makeham law: the force of mortality at
age x is f * (A + B * c**x), so qx = 1 - exp(-f * (A + B * c**x * (c - 1) / ln c)), with
A = 0.0002, c = 1.1, B = 0.00004 for males and 0.000024 for females. The factor
f = 0.99 ** (birth year - 1960) improves mortality by 1% a year from one birth year to the next.
qx = 1 at the last age, 119, so that no one outlives the table.

The other columns follow from qx: lx from a radix of 100000, dx = lx qx, L = lx - dx / 2,
T = sum of L from x on, ex = T / lx; and, at 3% interest (v = 1 / 1.03), D = v^x lx,
N = sum of D from x on, M = sum of v^(x+1) dx from x on, A = M / D, ax = N / D (annuity-due)
and ax12 = ax - 11/24.

Layout (little-endian): Int16 first and last birth year, byte first and last sex (0 female,
1 male), byte first and last age, then for each birth year, sex and age the twelve floats
qx, lx, dx, L, T, ex, D, M, A, N, ax, ax12.
"""
import math, os, struct

YEARS, SEXES, AGES = (1900, 2100), (0, 1), (0, 119)
A, C, B = 0.0002, 1.1, {0: 0.000024, 1: 0.00004}
v = 1 / 1.03

def table(birthyear, sex):
    f = 0.99 ** (birthyear - 1960)
    ages = range(AGES[0], AGES[1] + 1)
    qx = [1.0 if x == AGES[1] else 1 - math.exp(-f * (A + B[sex] * C ** x * (C - 1) / math.log(C))) for x in ages]
    lx = [100000.0]
    for q in qx[:-1]: lx.append(lx[-1] * (1 - q))
    dx = [l * q for l, q in zip(lx, qx)]
    L = [l - d / 2 for l, d in zip(lx, dx)]
    T = [sum(L[x:]) for x in ages]
    D = [v ** x * lx[x] for x in ages]
    N = [sum(D[x:]) for x in ages]
    M = [sum(v ** (y + 1) * dx[y] for y in ages[x:]) for x in ages]
    ax = [N[x] / D[x] for x in ages]
    return [(qx[x], lx[x], dx[x], L[x], T[x], T[x] / lx[x], D[x], M[x], M[x] / D[x], N[x], ax[x], ax[x] - 11 / 24) for x in ages]

with open(os.path.join(os.path.dirname(os.path.abspath(__file__)), "LTA_Data_2020.bin"), "wb") as out:
    out.write(struct.pack("<hhBBBB", *YEARS, *SEXES, *AGES))
    for year in range(YEARS[0], YEARS[1] + 1):
        for sex in SEXES:
            for row in table(year, sex):
                out.write(struct.pack("<12f", *row))
