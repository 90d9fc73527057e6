# Starts the site with start.sh and checks BPMNShapes.aspx over HTTP.
import json, os, re, signal, subprocess, time, urllib.parse, urllib.request

results = []

def check(name, test):
    try: ok = test()
    except Exception as error: ok = False; name += ': %r' % error
    results.append(ok)
    print(('ok   ' if ok else 'FAIL ') + name)

def fetch(form=None):
    return urllib.request.urlopen('http://127.0.0.1:8080/BPMNShapes.aspx',
                                  form and urllib.parse.urlencode(form).encode(), timeout=60).read().decode()

def model(page):
    return json.loads(re.search(r'id="symbolpalette_model">(.*?)</script>', page).group(1))

def item(name):
    return next(i for p in model(page)['Palettes'] for i in p['Items'] if i['Name'] == name)

site = subprocess.Popen(['bash', 'start.sh'], cwd=os.path.dirname(os.path.abspath(__file__)), start_new_session=True)
try:
    page = ''
    for _ in range(300):
        try: page = fetch(); break
        except OSError: time.sleep(1)
    check('the first GET shows both palettes in 56x50 cells without text, tied to DiagramContent', lambda:
          [(p['Name'], p['Expanded'], [i['Name'] for i in p['Items']]) for p in model(page)['Palettes']]
          == [('Basic Shapes', True, ['Rectangle', 'diamond1']), ('Connectors', True, ['link1', 'link2'])]
          and re.findall(r'<div title="(\w+)" style="[^"]*width:56px;height:50px">(.*?)</div>', page)
          == [(name, '') for name in ('Rectangle', 'diamond1', 'link1', 'link2')]
          and '"Height":"100%","Width":"100%","PaletteItemHeight":50,"PaletteItemWidth":56,"SelectedPaletteName":'
              '"Basic Shapes","ShowPaletteItemText":false,"DiagramId":"DiagramContent"' in page
          and 'id="DiagramContent" style="height:600px;width:100%;"' in page)
    check('the rectangle without colour falls back to white', lambda:
          [item('Rectangle')[k] for k in ('FillColor', 'Shape', 'OffsetX', 'OffsetY')] == ['white', 'Rectangle', 20, 15])
    check('the diamond sits at half its size, 20,20, with a blank and a "condition" label', lambda:
          [item('diamond1')[k] for k in ('Shape', 'OffsetX', 'OffsetY')] == ['Diamond', 20, 20]
          and [(l['Text'], l['Mode'], l['TextAlign'], l['Bold'], l['FontColor']) for l in item('diamond1')['Labels']]
          == [('', 'ViewOnly', 'Center', False, 'blue'), ('condition', 'ViewOnly', 'Left', True, 'red')])
    check('link1 stays straight while link2 is orthogonal, both Default and DragPoint', lambda:
          [(item(n)['Segments'], item(n)['Constraints']) for n in ('link1', 'link2')]
          == [([{'Type': t}], 'Default, DragPoint') for t in ('Straight', 'Orthogonal')])
    form = dict(re.findall(r'<input type="hidden" name="(__\w+)" id="\w+" value="([^"]*)"', page))
    check('a postback shows each palette once, as first built', lambda: (lambda again: model(again) == model(page)
          and again.count('<h3>Basic Shapes</h3>') == again.count('<h3>Connectors</h3>') == 1)(fetch(form)))
finally:
    os.killpg(site.pid, signal.SIGTERM)
    site.wait()
print('%d passed, %d failed' % (results.count(True), results.count(False)))
exit(False in results or not results)
