"""The home page, the placeholder pair, and the Scm outlier check on a CSV file."""
import os

from conftest import DATA, get_json, request

# The path that ScmController reads, relative to the server's working folder (the data folder).
SCM_CSV = "E:/Work/software/matlab/06  MatLab/06  MatLab/Polyfit/Polyfit/10min avg 2020 01-04.csv"


def test_home_page_shows_its_title():
    status, body = request("GET", "")
    assert status == 200
    assert "<title>Home Page" in body


def test_values_answers_its_placeholder_pair():
    assert get_json("api/Values/Get") == ["value1", "value2"]


def test_scm_flags_the_row_far_from_the_fitted_curve():
    path = os.path.join(DATA, SCM_CSV)
    os.makedirs(os.path.dirname(path), exist_ok=True)
    lines = ["WindSpeed,ActivePower"]
    for i in range(30):
        x = i * 0.5
        y = 2 * x + 1 + (0.1 if i % 2 else -0.1) + (50 if i == 12 else 0)
        lines.append(f"{x},{y}")
    with open(path, "w") as f:
        f.write("\n".join(lines) + "\n")

    result = get_json("api/Scm/Get")

    assert len(result) == 30
    assert [r["X_Data"] for r in result if r["IsOutlier"]] == [6.0]
    assert result[12]["Y_Data"] == 62.9
